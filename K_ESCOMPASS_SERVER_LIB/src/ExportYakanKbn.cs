/*
 * The export's only parameter name; ExportKaisoHasu and ExportMakerKakeRt use the same string.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 夜間区分 出力処理
    /// </summary>
    public static class ExportYakanKbn
    {
        public const string PRM_PROJECT_BUKEN_INF_TYPE = "UdtIOProjectBukenInf";
    }
}
