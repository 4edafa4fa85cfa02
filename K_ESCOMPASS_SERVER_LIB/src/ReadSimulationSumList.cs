/*
 * Holds six parameter names as compile-time string constants, with underscore-separated values
 * such as KAISO_KEY1 and SHUKEI_KEY.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_SIMULATION_SUM_LIST
    ///     シミュレーション合計一覧　パラメータクラス
    /// </summary>
    public static class ReadSimulationSumList
    {
        /// <summary>
        /// The value is BUKKEN_NO, not the BUKEN_NO used by the other classes here, so the two
        /// constants are not interchangeable.
        /// </summary>
        public const string PRM_BUKKEN_NO_INT    = "BUKKEN_NO";
        public const string PRM_KAISO_KEY1_INT   = "KAISO_KEY1";
        public const string PRM_KAISO_KEY2_INT   = "KAISO_KEY2";
        public const string PRM_SHUKEI_KEY_INT   = "SHUKEI_KEY";
        public const string PRM_IN_MOTO_TEI_KBN_INT   = "IN_MOTO_TEI_KBN";
        public const string PRM_OUT_MOTO_TEI_KBN_INT = "OUT_MOTO_TEI_KBN";
    }
}
