namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_MST_MAINTE_ISHIKI_SHUYAKU_B
    ///     マスタメンテ　意識集約方法B　更新　パラメータクラス
    /// </summary>
    public static class WriteMstMainteIshikiShuyakuB
    {
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
        /// <summary>
        /// The value ends in B, while UdtMstIshikiShuyaku without the B is the type that
        /// WriteMstTorikomi uses.
        /// </summary>
        public const string PRM_MST_ISHIKI_SHUYAKU_B_LIST_TYPE    = "UdtMstIshikiShuyakuB";
    }
}
