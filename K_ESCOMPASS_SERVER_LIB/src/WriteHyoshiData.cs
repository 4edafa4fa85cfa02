/*
 * Holds two number parameter names and three Udt-prefixed names as compile-time string constants.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_HYOSHI_DATA
    ///     表紙データ　パラメータクラス
    /// </summary>
    public static class WriteHyoshiData
    {
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_HYOSHI_NO_INT   = "HYOSHI_NO";
        /// <summary>
        /// The three TYPE_ constants hold Udt-prefixed values, the same form as RenameHyoshiData's
        /// UdtIOHyoshiList.
        /// </summary>
        public const string TYPE_IO_HYOSHI_INF_PRM   = "UdtIOHyoshiInf";
        public const string TYPE_IO_HYOSHI_DETAIL_PRM   = "UdtIOHyoshiDetail";
        public const string TYPE_IO_HYOSHI_TEKIYO    = "UdtIOHyoshiTekiyo";
    }
}
