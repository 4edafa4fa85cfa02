namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_SHOKEIHI_SHOSAI
    ///     諸経費相殺一時登録　パラメータクラス
    /// </summary>
    public static class WriteShokeihiShosai
    {
        /// <summary>
        /// The table type is UdtShokeihiShosai, and the constant name SETSUBI_SHOSAI does not
        /// follow it.
        /// </summary>
        public const string PRM_SETSUBI_SHOSAI = "UdtShokeihiShosai";
    }
}
