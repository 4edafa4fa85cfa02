namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_UPDATE_TOGO_CHECK
    ///     見積統合チェック取込　パラメータクラス
    /// </summary>
    public static class UpdateTogoCheck
    {
        /// <summary>
        /// UdtBukenInf is a different type from UdtIOShitamiBukenInf used by the Shitami delete
        /// class.
        /// </summary>
        public const string PRM_BUKEN_INF_TYPE = "UdtBukenInf";
    }
}
