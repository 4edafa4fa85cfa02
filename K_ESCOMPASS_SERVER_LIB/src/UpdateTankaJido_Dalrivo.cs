/*
 * Keeps the nine parameter names of the DALRIVO automatic unit-price setting as string constants,
 * each value being the parameter's own name.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 単価自動設定 (DALRIVO); UpdateTankaJido と同じパラメータ
    /// </summary>
    public static class UpdateTankaJido_Dalrivo
    {
        /// <summary>
        /// Same string as the key parameter of ClearUchiwakeMeisaiIkatsuDalrivo and
        /// ReadUchiwakeMeisaiIkatsuList_Dalrivo.
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIWAKE_MEISAI = "UdtKeyBukenUchiwakeMeisaiPrm";
        /// <summary>
        /// Also MOTO_TEI_KBN in ClearUchiwakeMeisaiIkatsuDalrivo.
        /// </summary>
        public const string PRM_MOTO_TEI_KBN = "MOTO_TEI_KBN";
        public const string PRM_SAIYO_TN_KBN = "SAIYO_TN_KBN";
        public const string PRM_KAKE_RT = "KAKE_RT";
        public const string PRM_HASU_CHOSEI_CD = "HASU_CHOSEI_CD";
        public const string PRM_CODE_KENSAKU_KBN = "CODE_KENSAKU_KBN";
        public const string PRM_TANKA_SET_KBN = "TANKA_SET_KBN";
        public const string PRM_BESHI_SHITEI_FLG = "BESHI_SHITEI_FLG";
        public const string PRM_TANI_SET_FLG = "TANI_SET_FLG";
    }
}
