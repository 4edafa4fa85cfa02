/*
 * Holds six parameter names as compile-time string constants.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_TSUKA_KANSAN
    ///     通貨換算取込　一時テーブル設定　変数クラス
    /// </summary>
    public static class TsukaKansan
    {
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary>
        /// The from and to values are FROM_MOTO_TEI and TO_MOTO_TEI, which are shorter than the
        /// constant names ending in KBN_INT.
        /// </summary>
        public const string PRM_FROM_MOTO_TEI_KBN_INT = "FROM_MOTO_TEI";
        public const string PRM_TO_MOTO_TEI_KBN_INT = "TO_MOTO_TEI";
        public const string PRM_KANSAN_RATE_MONEY = "KANSAN_RATE";
        public const string PRM_MARUME_KETA_INT = "MARUME_KETA";
        public const string PRM_MARUME_KBN_INT = "MARUME_KBN";
    }
}
