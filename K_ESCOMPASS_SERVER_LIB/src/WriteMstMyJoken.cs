namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_MST_MY_JOKEN
    ///     @itemページ　マイ条件マスタ登録　パラメータクラス
    /// </summary>
    public static class WriteMstMyJoken
    {
        /// <summary>
        /// UdtMyJoken is the only name this class defines, and it is a table type.
        /// </summary>
        public const string PRM_MY_JOKEN_TYPE = "UdtMyJoken";
    }
}
