namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_UPDATE_SHITAMI_GYOSHA_KENSAKU
    ///     　仕見積業者検索取込　パラメータクラス
    /// </summary>
    public static class UpdateShitamiGyoshaKensaku
    {
        /// <summary>
        /// This class sends only BUKEN_NO, whereas the matching delete class sends a table type
        /// instead.
        /// </summary>
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
    }
}
