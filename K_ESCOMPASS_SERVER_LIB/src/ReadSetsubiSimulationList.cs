/*
 * Holds four parameter names as compile-time string constants. ReadTabukenRtInf holds the same
 * four names and values, and ReadSimulationDispOnly starts with them.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_SETSUBI_SIMULATION_LIST
    ///     設備シミュレーション一覧抽出　パラメータクラス
    /// </summary>
    public static class ReadSetsubiSimulationList
    {
        public const string PRM_BUKKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_IN_MOTO_TEI_KBN_INT    = "IN_MOTO_TEI_KBN";
        public const string PRM_OUT_MOTO_TEI_KBN_INT    = "OUT_MOTO_TEI_KBN";
        public const string PRM_SHUKEIKEY1  = "SHUKEIKEY1";
    }
}
