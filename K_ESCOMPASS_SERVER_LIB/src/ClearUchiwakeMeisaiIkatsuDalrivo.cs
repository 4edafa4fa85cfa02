/*
 * Holds the parameter names of the DALRIVO bulk clear of breakdown details as string constants, so
 * callers can name each procedure parameter.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 内訳明細一括クリア (DALRIVO); ClearUchiwakeMeisaiIkatsu と同じパラメータ
    /// </summary>
    public static class ClearUchiwakeMeisaiIkatsuDalrivo
    {
        /// <summary>
        /// Same string as ReadUchiwakeMeisaiIkatsuList_Dalrivo's key parameter.
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIMEI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";
        public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";
        public const string PRM_SURYO_FLG_BIT = "SURYO_FLG";
        public const string PRM_TANI_FLG_BIT = "TANI_FLG";
        public const string PRM_TANKA_FLG_BIT = "TANKA_FLG";
        public const string PRM_BIKO_FLG_BIT = "BIKO_FLG";
    }
}
