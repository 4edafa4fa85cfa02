namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_ONETIME_PASS
    ///     変更ボタンを押したもののパスワードを取得　パラメータクラス
    /// </summary>
    public static class WriteOneTimePass
    {
        /// <summary>
        /// This is the same ONETIME_PASSWORD value as in ReadUserOneTimePass, but it is held
        /// separately.
        /// </summary>
        public const string PRM_ONETIME_PASS_VARCHAR = "ONETIME_PASSWORD";
    }
}
