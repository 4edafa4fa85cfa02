/*
 * Holds names for two structured list parameters, UdtMstHasuKbn and UdtMstHasuKbnDetail, and three
 * Type fields, two of which hold UdtMstHasuKbn.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteSystemMstHasuKbn
    {
        public const String PRM_MST_HASU_KBN_LIST_TYPE = "UdtMstHasuKbn";
        public const String PRM_MST_HASU_KBN_DETAIL_LIST_TYPE = "UdtMstHasuKbnDetail";

        public static readonly Type TYPE_MST_HASU_KBN_LIST = typeof(UdtMstHasuKbn);
        /// <summary>
        /// This holds the same Type as TYPE_MST_HASU_KBN_LIST, and no name constant is paired with
        /// it here.
        /// </summary>
        public static readonly Type TYPE_OYA_MST_HASU_KBN = typeof(UdtMstHasuKbn);
        public static readonly Type TYPE_MST_HASU_KBN_DETAIL_LIST = typeof(UdtMstHasuKbnDetail);
    }
}
