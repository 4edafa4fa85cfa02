namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_MST_MAINTE_KAISO_HASU_B
    ///     マスタメンテ　階層端数B　更新　パラメータクラス
    /// </summary>
    public static class WriteMstMainteKaisoHasuB
    {
        /// <summary>
        /// This class takes BUKEN_NO, whereas the non-B class takes SEDAI_NO.
        /// </summary>
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_MST_KAISO_HASU_B_LIST_TYPE    = "UdtMstKaisoHasuB";
    }
}
