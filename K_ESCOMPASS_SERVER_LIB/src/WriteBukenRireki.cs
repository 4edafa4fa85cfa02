namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_BUKEN_RIREKI
    ///     物件明細データ「４」（判定出力！４～４５）　パラメータクラス
    /// </summary>
    public static class WriteBukenRireki
    {
        /// <summary>
        /// This is the same BUKEN_NO value as in WriteBukenReCalc, but it is held separately.
        /// </summary>
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
    }
}
