namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_USER
    ///     パスワード承認要求　パラメータクラス
    /// </summary>
    public static class ReadUser
    {
        /// <summary>
        /// The value is only the parameter name USER_PASS, not any password text.
        /// </summary>
        public const string PRM_USER_PASS_VARCHAR = "USER_PASS";
    }
}
