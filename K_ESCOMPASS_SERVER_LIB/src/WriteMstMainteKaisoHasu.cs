/*
 * Holds SEDAI_NO and UdtMstKaisoHasu as string constants. WriteMstTorikomi.PRM_MST_KAISO_HASU
 * carries the same UdtMstKaisoHasu value.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_MST_MAINTE_KAISO_HASU
    ///     マスタメンテ　階層端数更新　パラメータクラス
    /// </summary>
    public static class WriteMstMainteKaisoHasu
    {
        public const string PRM_SEDAI_NO_INT    = "SEDAI_NO";
        public const string PRM_MST_KAISO_HASU_LIST_TYPE    = "UdtMstKaisoHasu";
    }
}
