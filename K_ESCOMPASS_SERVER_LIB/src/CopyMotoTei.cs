/*
 * Lists ten parameter names and the Type for the one whose value is a class name. The SURYO, TANI,
 * TANKA and BIKO flag names match ClearUchiwakeMeisaiIkatsu's string for string.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class CopyMotoTei
    {
        #region パラメータ名称
        public const string PRM_KEY_BUKEN_UCHIMEI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";
        public const string PRM_INPUT_KBN_INT = "INPUT_KBN";
        public const string PRM_OUTPUT_KBN_INT = "OUTPUT_KBN";
        public const string PRM_SURYO_FLG_BIT = "SURYO_FLG";
        public const string PRM_TANI_FLG_BIT = "TANI_FLG";
        public const string PRM_TANKA_FLG_BIT = "TANKA_FLG";
        public const string PRM_BIKO_FLG_BIT = "BIKO_FLG";
        public const string PRM_KANKEIGIRI_FLG_BIT = "KANKEIGIRI_FLG";
        /// <summary>
        /// The constant is named SHORI_MODE_KBN, but its value is MODE_KBN, the string
        /// ChangeTankaIkatsu.PRM_MODE_KBN holds.
        /// </summary>
        public const string PRM_SHORI_MODE_KBN_INT = "MODE_KBN";
        /// <summary>
        /// The value, not the constant name, carries the DEFULT spelling, so any match on the
        /// string needs that spelling.
        /// </summary>
        public const string PRM_CHANGE_HASU_DEFAULT_FLG_BIT = "CHANGE_HASU_DEFULT_FLG";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtKeyBukenUchiwakeMeisaiPrm)
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIMEI = typeof(UdtKeyBukenUchiwakeMeisaiPrm);
        #endregion
    }
}
