/*
 * Pairs the string "UdtMstSedai" with the Type of that simple name; the read class's "MASTER_KBN"
 * parameter has no counterpart here.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteSedai
    {
        /// <summary> PRM_MST_SEDAI_LIST_TYPE </summary>
        public const string PRM_MST_SEDAI_LIST_TYPE = "UdtMstSedai";
        /// <summary> TYPE_MST_SEDAI_LIST </summary>
        public static readonly Type TYPE_MST_SEDAI_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSedai);
    }
}
