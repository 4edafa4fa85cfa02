/*
 * The export's only parameter name; ExportMakerKakeRt and ExportYakanKbn use the same string.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 階層端数 出力処理
    /// </summary>
    public static class ExportKaisoHasu
    {
        public const string PRM_PROJECT_BUKEN_INF_TYPE = "UdtIOProjectBukenInf";
    }
}
