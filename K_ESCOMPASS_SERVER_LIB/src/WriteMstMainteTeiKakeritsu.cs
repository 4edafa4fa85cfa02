/*
 * Gives the string "UdtMstTeiKakeritsu", the parameter name "TEI_KAKERITSU_SEDAI_NO" and the Type
 * UdtMstTeiKakeritsu; that Type is also the OUTPUT_TYPE of ReadMstMainteTeiKakeritsuBList, which
 * keys on "BUKEN_NO" instead.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteTeiKakeritsu
    {
        /// <summary> PRM_MST_TEI_KAKERITSU_LIST_TYPE </summary>
        public const string PRM_MST_TEI_KAKERITSU_LIST_TYPE = "UdtMstTeiKakeritsu";
        /// <summary> PRM_TEI_KAKERITSU_SEDAI_NO </summary>
        public const string PRM_TEI_KAKERITSU_SEDAI_NO = "TEI_KAKERITSU_SEDAI_NO";
        /// <summary> TYPE_MST_TEI_KAKERITSU_LIST </summary>
        public static readonly Type TYPE_MST_TEI_KAKERITSU_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTeiKakeritsu);
    }
}
