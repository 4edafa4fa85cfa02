/*
 * Holds four parameter names as compile-time string constants. Const values are copied into
 * callers at compile time, so editing one takes effect only after those callers are rebuilt.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_TABUKEN_RT_INF
    ///     他物件RT取込　パラメータクラス
    /// </summary>
    public static class ReadTabukenRtInf
    {
        public const string PRM_BUKKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_IN_MOTO_TEI_KBN_INT    = "IN_MOTO_TEI_KBN";
        public const string PRM_OUT_MOTO_TEI_KBN_INT    = "OUT_MOTO_TEI_KBN";
        public const string PRM_SHUKEIKEY1  = "SHUKEIKEY1";
    }
}
