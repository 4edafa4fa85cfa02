/*
 * Names three string parameters, "UdtMstHasuKbn", "UdtMstHasuKbnDetail" and "UdtMstHasuKbnOya",
 * and three Types; it has the same members and values as WriteBukenHasuKbn except for that class's
 * "BUKEN_NO" constant.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// The list and Oya Type fields both hold UdtMstHasuKbn; only the detail field holds
    /// UdtMstHasuKbnDetail.
    /// </summary>
    public static class WriteMstMainteHasuKbn
    {
        /// <summary> PRM_MST_HASU_KBN_LIST_TYPE </summary>
        public const string PRM_MST_HASU_KBN_LIST_TYPE = "UdtMstHasuKbn";
        /// <summary> PRM_MST_HASU_KBN_DETAIL_LIST_TYPE </summary>
        public const string PRM_MST_HASU_KBN_DETAIL_LIST_TYPE = "UdtMstHasuKbnDetail";
        /// <summary> PRM_OYA_MST_HASU_KBN_TYPE </summary>
        public const string PRM_OYA_MST_HASU_KBN_TYPE = "UdtMstHasuKbnOya";
        /// <summary> TYPE_MST_HASU_KBN_LIST </summary>
        public static readonly Type TYPE_MST_HASU_KBN_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbn);
        /// <summary> TYPE_OYA_MST_HASU_KBN </summary>
        public static readonly Type TYPE_OYA_MST_HASU_KBN = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbn);
        /// <summary> TYPE_MST_HASU_KBN_DETAIL_LIST </summary>
        public static readonly Type TYPE_MST_HASU_KBN_DETAIL_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbnDetail);
    }
}
