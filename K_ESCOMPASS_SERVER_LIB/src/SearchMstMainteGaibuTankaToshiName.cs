/*
 * Holds two parameter names as string constants, GAIBU_TANKA_KBN and TOSHI_NM. The constant names
 * end in _INT and _VARCHAR respectively.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_SEARCH_MST_MAINTE_GAIBU_TANKA_TOSHI_NAME
    ///     外部単価物件名一覧抽出  パラメータクラス
    /// </summary>
    public static class SearchMstMainteGaibuTankaToshiName
    {
        public const string PRM_GAIBU_TANKA_KBN_INT     = "GAIBU_TANKA_KBN";
        public const string PRM_TOSHI_NM_VARCHAR        = "TOSHI_NM";
    }
}
