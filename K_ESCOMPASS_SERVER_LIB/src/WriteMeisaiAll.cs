namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_MEISAI_ALL
    ///     明細全部まとめて更新　パラメータクラス
    /// </summary>
    public static class WriteMeisaiAll
    {
        /// <summary>
        /// This is a table type name, and all detail rows go in this one parameter.
        /// </summary>
        public const string PRM_MEISAI_DATA = "UdtIOMeisaiAll";
    }
}
