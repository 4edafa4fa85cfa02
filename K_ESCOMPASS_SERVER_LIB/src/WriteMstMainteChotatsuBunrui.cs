/*
 * Pairs the string "UdtMstChotatsuBunrui" with the Type of that simple name; the read class's
 * OUTPUT_TYPE holds the same Type.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteChotatsuBunrui
    {
        /// <summary> PRM_MST_CHOTATSU_BUNRUI_LIST_TYPE </summary>
        public const string PRM_MST_CHOTATSU_BUNRUI_LIST_TYPE = "UdtMstChotatsuBunrui";
        /// <summary> TYPE_MST_CHOTATSU_BUNRUI_LIST </summary>
        public static readonly Type TYPE_MST_CHOTATSU_BUNRUI_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstChotatsuBunrui);
    }
}
