/*
 * Two classes with identical members and values: the parameter name "SEDAI_NO", the strings
 * "UdtMstKamokuKensaku" and "UdtShumokuKamokuSaimokuPrm", and Types for those same two names.
 * Neither class refers to UdtMstSaimokuKensaku, the Type the Saimoku search read exposes.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// The string "UdtShumokuKamokuSaimokuPrm" here is a separate copy of the one in the Shumoku,
    /// Kamoku and Saimoku read classes; editing one leaves the others unchanged.
    /// </summary>
    public static class WriteMstMainteKamokuKensaku
    {
        /// <summary> PRM_SEDAI_NO_INT </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> PRM_MST_KAMOKU_KENSAKU_LIST_TYPE </summary>
        public const string PRM_MST_KAMOKU_KENSAKU_LIST_TYPE = "UdtMstKamokuKensaku";
        /// <summary> PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE </summary>
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        /// <summary> TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST </summary>
        public static readonly Type TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm);
        /// <summary> TYPE_MST_MST_KAMOKU_KENSAKU_LIST </summary>
        public static readonly Type TYPE_MST_MST_KAMOKU_KENSAKU_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKamokuKensaku);
    }

    /// <summary>
    /// Although named for Saimoku, its strings and Types all name UdtMstKamokuKensaku and
    /// UdtShumokuKamokuSaimokuPrm, exactly as in the class above.
    /// </summary>
    public static class WriteMstMainteSaimokuKensaku
    {
        /// <summary> PRM_SEDAI_NO_INT </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> PRM_MST_KAMOKU_KENSAKU_LIST_TYPE </summary>
        public const string PRM_MST_KAMOKU_KENSAKU_LIST_TYPE = "UdtMstKamokuKensaku";
        /// <summary> PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE </summary>
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        /// <summary> TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST </summary>
        public static readonly Type TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm);
        /// <summary> TYPE_MST_MST_KAMOKU_KENSAKU_LIST </summary>
        public static readonly Type TYPE_MST_MST_KAMOKU_KENSAKU_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKamokuKensaku);
    }
}
