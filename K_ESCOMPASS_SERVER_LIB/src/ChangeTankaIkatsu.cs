/*
 * Declares sixteen parameter-name strings and two parameter Types. The first two strings are the
 * simple names of the two classes whose Types are declared below, so each name sits beside the
 * Type for its values; the other fourteen are plain names with no Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ChangeTankaIkatsu
    {
        #region パラメータ名称
        /// <summary>
        /// Equals TYPE_UDT_CHANGE_WARIKAKE.Name, because typeof(UdtChangeWarikakePrm).Name gives
        /// the class name without its namespace.
        /// </summary>
        public const string PRM_UDT_CHANGE_WARIKAKE = "UdtChangeWarikakePrm";
        public const string PRM_UDT_SHUMOKU_KAMOKU_SAIMOKU = "UdtShumokuKamokuSaimokuPrm";
        public const string PRM_TAISHO_JOUKEN = "TAISHO_JOUKEN";
        public const string PRM_KIJUN_TN_SANSHO_FLG = "KIJUN_TN_SANSHO_FLG";
        public const string PRM_MOTO_MARUME_FLG = "MOTO_MARUME_FLG";
        public const string PRM_KIN_UCHI_KBN_JOUKEN_FLG = "KIN_UCHI_KBN_JOUKEN_FLG";
        public const string PRM_UCHIWAKE_SHIWAKE_1 = "UCHIWAKE_SHIWAKE_1";
        public const string PRM_UCHIWAKE_SHIWAKE_2 = "UCHIWAKE_SHIWAKE_2";
        public const string PRM_MEISAI_SHIWAKE_1 = "MEISAI_SHIWAKE_1";
        public const string PRM_MEISAI_SHIWAKE_2 = "MEISAI_SHIWAKE_2";
        public const string PRM_HASU_CHOSEI_CD = "HASU_CHOSEI_CD";
        public const string PRM_SU_COPY_FLG = "SU_COPY_FLG";
        public const string PRM_TANI_COPY_FLG = "TANI_COPY_FLG";
        public const string PRM_WARIKAKE_SHORI_KBN = "WARIKAKE_SHORI_KBN";
        /// <summary>
        /// The value is spelled DEFULT; CopyMotoTei's PRM_CHANGE_HASU_DEFAULT_FLG_BIT holds this
        /// same string.
        /// </summary>
        public const string PRM_CHANGE_HASU_DEFULT_FLG = "CHANGE_HASU_DEFULT_FLG";
        /// <summary>
        /// Same value as CopyMotoTei.PRM_SHORI_MODE_KBN_INT.
        /// </summary>
        public const string PRM_MODE_KBN = "MODE_KBN";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtChangeWarikakePrm)
        /// </summary>
        public static readonly Type TYPE_UDT_CHANGE_WARIKAKE = typeof(UdtChangeWarikakePrm);
        /// <summary>
        /// パラメータタイプ(UdtShumokuKamokuSaimokuPrm)
        /// </summary>
        public static readonly Type TYPE_UDT_SHUMOKU_KAMOKU_SAIMOKU = typeof(UdtShumokuKamokuSaimokuPrm);
        #endregion
    }
}
