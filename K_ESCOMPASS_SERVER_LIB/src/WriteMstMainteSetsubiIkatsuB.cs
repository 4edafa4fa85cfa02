/*
 * Gives the string "UdtMstSetsubiIkatsuB", the parameter name "BUKEN_NO" and the Type
 * UdtMstSetsubiIkatsuB, matching the parameter and Type of ReadMstMainteSetsubiIkatsuBList in
 * separate fields.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteSetsubiIkatsuB
    {
        /// <summary> PRM_MST_SETSUBI_IKATSU_B_LIST_TYPE </summary>
        public const string PRM_MST_SETSUBI_IKATSU_B_LIST_TYPE = "UdtMstSetsubiIkatsuB";
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> TYPE_MST_SETSUBI_IKATSU_B_LIST </summary>
        public static readonly Type TYPE_MST_SETSUBI_IKATSU_B_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSetsubiIkatsuB);
    }
}
