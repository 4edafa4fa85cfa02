namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_GENTANI_JOHO
    ///     一時減耗率情報更新　パラメータクラス
    /// </summary>
    public static class WriteGentaniJoho
    {
        /// <summary>
        /// The constant name matches WriteGaiyoBunsekiJoho, but the value here is UdtGentaniJoho.
        /// </summary>
        public const string PRM_UDTGAIYO    = "UdtGentaniJoho";
    }
}
