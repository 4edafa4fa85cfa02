namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_BUKEN_RE_CALC
    ///     再計算基本情報更新取込　パラメータクラス
    /// </summary>
    public static class WriteBukenReCalc
    {
        /// <summary>
        /// This class has only BUKEN_NO, held as its own copy.
        /// </summary>
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
    }
}
