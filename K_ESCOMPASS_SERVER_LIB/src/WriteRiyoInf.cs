namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_RIYO_INF
    ///     利用者情報取得　パラメータクラス
    /// </summary>
    public static class WriteRiyoInf
    {
        /// <summary>
        /// The value is SHIKIBETSU_MOJIRETSU, and the constant only adds the PRM_ prefix and
        /// _VARCHAR suffix.
        /// </summary>
        public const string PRM_SHIKIBETSU_MOJIRETSU_VARCHAR = "SHIKIBETSU_MOJIRETSU";
    }
}
