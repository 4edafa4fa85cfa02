/*
 * Holds three parameter names as compile-time string constants: BUKEN_NO, MOTO_TEI_KBN and
 * SHOSU_KETA, each marked _INT in the constant name.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_UPDATE_SURYO_SHOSU_KETA_IKATSU
    ///     数量小数桁取込　パラメータクラス
    /// </summary>
    public static class UpdateSuryoShosuKetaIkatsu
    {
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_MOTO_TEI_KBN_INT  = "MOTO_TEI_KBN";
        public const string PRM_SHOSU_KETA_INT   = "SHOSU_KETA";
    }
}
