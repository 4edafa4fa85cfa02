namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_USER_ONETIME_PASS
    ///     １時利用者パスワード抽出（TOKUTEI）　パラメータクラス
    /// </summary>
    public static class ReadUserOneTimePass
    {
        /// <summary>
        /// This is the same ONETIME_PASSWORD name as in WriteOneTimePass, but each class holds it
        /// separately.
        /// </summary>
        public const string PRM_ONETIME_PASS_VARCHAR = "ONETIME_PASSWORD";
    }
}
