/*
 * Holds three parameter names as string constants. Here the value MOTO_TEI_KBN has no IN_ or OUT_
 * prefix, unlike the pair used by the list classes.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_SHOKEIHI_SHOSAI
    ///     諸経費相殺一時表示　パラメータクラス
    /// </summary>
    public static class ReadShokeihiShosai
    {
        public const string PRM_BUKKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_MEISAI_NO_INT   = "MEISAI_NO";
        public const string PRM_MOTO_TEI_KBN   = "MOTO_TEI_KBN";
    }
}
