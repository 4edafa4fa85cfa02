namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_DATA_TORIKOMI_II_FLUSH_DATA
    ///     データ取込　実行（統合）　パラメータクラス
    /// </summary>
    public static class WriteDatatorikomiII_FlushData
    {
        /// <summary>
        /// ModeKbn and SeiriNo are mixed case, unlike the upper-case names elsewhere, so keep their
        /// exact spelling.
        /// </summary>
        public const string PRM_MODE_KBN_INT = "ModeKbn";
        public const string PRM_SEIRI_NO_BIGINT = "SeiriNo";
    }
}
