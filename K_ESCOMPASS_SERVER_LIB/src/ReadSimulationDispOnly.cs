/*
 * Holds eight parameter names as compile-time string constants: the four shared with
 * ReadSetsubiSimulationList, two KAISOKEY names and two item names.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_SIMULATION_DISP_ONLY
    ///     シミュレーション明細一時表示タブは別タブ　パラメータクラス
    /// </summary>
    public static class ReadSimulationDispOnly
    {
        public const string PRM_BUKKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_IN_MOTO_TEI_KBN_INT    = "IN_MOTO_TEI_KBN";
        public const string PRM_OUT_MOTO_TEI_KBN_INT    = "OUT_MOTO_TEI_KBN";
        public const string PRM_SHUKEIKEY1  = "SHUKEIKEY1";
        public const string PRM_KAISOKEY1   = "KAISOKEY1";
        public const string PRM_KAISOKEY2   = "KAISOKEY2";
        /// <summary>
        /// The two item constants carry the shorter values KEY1 and KEY2, not the KAISOKEY strings
        /// above.
        /// </summary>
        public const string PRM_KAISOKEY1ITEM   = "KEY1";
        public const string PRM_KAISOKEY2ITEM   = "KEY2";
    }
}
