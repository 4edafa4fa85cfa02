namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_TEIKAKERITSU_RT_INF
    ///     定価換算率取込　パラメータクラス
    /// </summary>
    public static class ReadTeikakeritsuRtInf
    {
        /// <summary>
        /// This is the sole name this class sends, and its value is BUKEN_NO.
        /// </summary>
        public const string PRM_BUKKEN_NO_INT    = "BUKEN_NO";
    }
}
