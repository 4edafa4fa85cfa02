/*
 * Holds the parameter names for UpdateTankaJido: one structured key named like its type
 * UdtKeyBukenUchiwakeMeisaiPrm, then eight scalar settings, plus the key's Type. No output type is
 * declared.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class UpdateTankaJido
    {
        public const String PRM_KEY_BUKEN_UCHIWAKE_MEISAI = "UdtKeyBukenUchiwakeMeisaiPrm";
        /// <summary>
        /// These are const, so code compiled against them keeps the old text until it is rebuilt.
        /// </summary>
        public const String PRM_MOTO_TEI_KBN = "MOTO_TEI_KBN";
        public const String PRM_SAIYO_TN_KBN = "SAIYO_TN_KBN";
        public const String PRM_KAKE_RT = "KAKE_RT";
        public const String PRM_HASU_CHOSEI_CD = "HASU_CHOSEI_CD";
        public const String PRM_CODE_KENSAKU_KBN = "CODE_KENSAKU_KBN";
        public const String PRM_TANKA_SET_KBN = "TANKA_SET_KBN";
        public const String PRM_BESHI_SHITEI_FLG = "BESHI_SHITEI_FLG";
        public const String PRM_TANI_SET_FLG = "TANI_SET_FLG";

        public static readonly Type TYPE_UDT_KEY_BUKEN_UCHIWAKE_MEISAI_PRM = typeof(UdtKeyBukenUchiwakeMeisaiPrm);
    }
}
