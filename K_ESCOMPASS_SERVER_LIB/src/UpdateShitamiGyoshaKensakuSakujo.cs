/*
 * Holds one name, UdtIOShitamiBukenInf, as a compile-time string constant. No BUKEN_NO constant is
 * defined in this class.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_UPDATE_SHITAMI_GYOSHA_KENSAKU_SAKUJO
    ///     　仕見積業者検索削除　パラメータクラス
    /// </summary>
    public static class UpdateShitamiGyoshaKensakuSakujo
    {
        public const string PRM_IO_SHITAMI_BUKEN_INF_TYPE = "UdtIOShitamiBukenInf";
    }
}
