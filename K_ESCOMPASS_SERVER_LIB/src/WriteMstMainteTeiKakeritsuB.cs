/*
 * Gives the parameter name "BUKEN_NO", the string "UdtMstTeiKakeritsuB" and the Type
 * UdtMstTeiKakeritsuB; the B list read exposes UdtMstTeiKakeritsu, so the written and read Types
 * differ.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteTeiKakeritsuB
    {
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> PRM_MST_TEI_KAKERITSU_B_LIST_TYPE </summary>
        public const string PRM_MST_TEI_KAKERITSU_B_LIST_TYPE = "UdtMstTeiKakeritsuB";
        /// <summary> TYPE_MST_TEI_KAKERITSU_B_LIST </summary>
        public static readonly Type TYPE_MST_TEI_KAKERITSU_B_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTeiKakeritsuB);
    }
}
