/*
 * Four classes share the parameter strings "SEDAI_NO" and "UdtShumokuKamokuSaimokuPrm" and differ
 * only in their Type: UdtMstShumoku, UdtMstKamoku, UdtMstSaimoku and UdtShumokuKamokuSaimokuTree.
 * Each class keeps its own copies of the strings.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteShumokuList
    {
        /// <summary>
        /// Same "SEDAI_NO" string as the other three classes; editing it here leaves theirs
        /// unchanged.
        /// </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE </summary>
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstShumoku);
    }

    public static class ReadMstMainteKamokuList
    {
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE </summary>
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKamoku);
    }

    public static class ReadMstMainteSaimokuList
    {
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE </summary>
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSaimoku);
    }

    /// <summary>
    /// Unlike the other three, this class also offers its parameter names through the nested
    /// PrmName class, so each string is reachable by two members.
    /// </summary>
    public static class ReadMstMainteShuKaSaimokuTree
    {
        /// <summary>SetParam で使うパラメータ名称</summary>
        public static class PrmName
        {
            public const string SEDAI_NO = "SEDAI_NO";
            /// <summary>
            /// The member name equals its value, which also matches
            /// PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE below.
            /// </summary>
            public const string UdtShumokuKamokuSaimokuPrm = "UdtShumokuKamokuSaimokuPrm";
        }
        /// <summary>
        /// Holds the same value as PrmName.SEDAI_NO above; the two are separate constants.
        /// </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE </summary>
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree);
    }
}
