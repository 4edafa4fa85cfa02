/*
 * Holds the parameter names for the ChangeSuryoIkatsu procedure: two structured parameters named
 * like their user data types, seven scalar settings, and the Type objects for the two structured
 * parameters.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ChangeSuryoIkatsu
    {
        public const String PRM_UDT_CHANGE_WARIKAKE = "UdtChangeWarikakePrm";
        public const String PRM_UDT_CHANGE_ALL_MITSU_SU_TANI = "UdtChangeAllMitsumoriSuTaniPrm";

        /// <summary>
        /// Being const, these strings are copied into calling code at compile time, so callers must
        /// be rebuilt after a change here.
        /// </summary>
        public const String PRM_MARUME_KBN = "MARUME_KBN";
        public const String PRM_TANI_COPY_FLG = "TANI_COPY_FLG";
        public const String PRM_TANKA_COPY_FLG = "TANKA_COPY_FLG";
        public const String PRM_MITOROKU_TANI_TAISHO_FLG = "MITOROKU_TANI_TAISHO_FLG";
        public const String PRM_WARIKAKE_SHORI_KBN = "WARIKAKE_SHORI_KBN";
        public const String PRM_MARUME_SHOSU_KETA_KBN = "MARUME_SHOSU_KETA_KBN";
        public const String PRM_KETASU_SEIRI_FLG = "KETASU_SEIRI_FLG";

        public static readonly Type TYPE_UDT_CHANGE_WARIKAKE = typeof(UdtChangeWarikakePrm);
        public static readonly Type TYPE_UDT_CHANGE_ALL_MITSU_SU_TANI = typeof(UdtChangeAllMitsumoriSuTaniPrm);
    }
}
