namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_GAIYO_BUNSEKI_JOHO
    ///     一時概要分析情報更新　パラメータクラス
    /// </summary>
    public static class WriteGaiyoBunsekiJoho
    {
        /// <summary>
        /// The table type here is UdtGaiyoBunsekiJoho, and WriteGentaniJoho reuses the same
        /// constant name with another value.
        /// </summary>
        public const string PRM_UDTGAIYO    = "UdtGaiyoBunsekiJoho";
    }
}
