/*
 * Supplies names and Types for writing UdtMstHasuKbn data keyed by "BUKEN_NO": three strings for
 * the list, detail list and "UdtMstHasuKbnOya" parameters, and three Type fields. Its members
 * match WriteMstMainteHasuKbn apart from the BUKEN_NO constant.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// TYPE_MST_HASU_KBN_LIST and TYPE_OYA_MST_HASU_KBN hold the same Type, UdtMstHasuKbn, although
    /// the Oya string differs from that type's simple name.
    /// </summary>
    public static class WriteBukenHasuKbn
    {
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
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
