/*
 * Gives strings and Types for two lists, UdtMstSedaiKanri and UdtMstSedaiKanriDetail, each string
 * equal to its Type's simple name; the two read classes expose the same two Types as OUTPUT_TYPE.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// No parameter name other than the two type strings is defined here.
    /// </summary>
    public static class WriteMstMainteSedaiKanri
    {
        /// <summary> PRM_MST_SEDAI_KANRI_LIST_TYPE </summary>
        public const string PRM_MST_SEDAI_KANRI_LIST_TYPE = "UdtMstSedaiKanri";
        /// <summary> PRM_MST_SEDAI_KANRI_DETAIL_LIST_TYPE </summary>
        public const string PRM_MST_SEDAI_KANRI_DETAIL_LIST_TYPE = "UdtMstSedaiKanriDetail";
        /// <summary> TYPE_MST_SEDAI_KANRI_LIST </summary>
        public static readonly Type TYPE_MST_SEDAI_KANRI_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSedaiKanri);
        /// <summary> TYPE_MST_SEDAI_KANRI_DETAIL_LIST </summary>
        public static readonly Type TYPE_MST_SEDAI_KANRI_DETAIL_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSedaiKanriDetail);
    }
}
