/*
 * Holds parameter names as compile-time string constants: two number names, one Udt-prefixed name
 * and seven CHK_ flag names.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_UPDATE_HYOSHI_TENKAI
    ///     表紙選択取込一時（表紙選択取込）　パラメータクラス
    /// </summary>
    public static class UpdateHyoshiTenkai
    {
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_HYOSHI_INT   = "HYOSHI_NO";
        /// <summary>
        /// Its value, UdtMotoTeiKbnPrm, has the Udt form also seen in WriteHyoshiData, not a
        /// column-style name like its neighbours.
        /// </summary>
        public const string TYPE_MOTO_TEO_KBN_PRM   = "UdtMotoTeiKbnPrm";
        /// <summary>
        /// Seven constants start here, one for each CHK_ value, and each constant name ends in
        /// _BIT.
        /// </summary>
        public const string PRM_CHK_NAME_BIT    = "CHK_NAME";
        public const string PRM_CHK_TEKIYO_BIT  = "CHK_TEKIYO";
        public const string PRM_CHK_SURYO_BIT   = "CHK_SURYO";
        public const string PRM_CHK_TANI_BIT    = "CHK_TANI";
        public const string PRM_CHK_TANKA_BIT   = "CHK_TANKA";
        public const string PRM_CHK_KINGAKU_BIT = "CHK_KINGAKU";
        public const string PRM_CHK_BIKO_BIT    = "CHK_BIKO";
    }
}
