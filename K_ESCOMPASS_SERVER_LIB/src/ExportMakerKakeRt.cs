/*
 * The export's only parameter name; ExportKaisoHasu and ExportYakanKbn use the same string.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// メーカー掛率 出力処理
    /// </summary>
    public static class ExportMakerKakeRt
    {
        public const string PRM_PROJECT_BUKEN_INF_TYPE = "UdtIOProjectBukenInf";
    }
}
