/*
 * Gives the string "UdtMstSetsubiIkatsu", the parameter name "SEDAI_NO" and the Type
 * UdtMstSetsubiIkatsu; the B variant uses "BUKEN_NO" and UdtMstSetsubiIkatsuB instead.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteSetsubiIkatsu
    {
        /// <summary> PRM_MST_SETSUBI_IKATSU_LIST_TYPE </summary>
        public const string PRM_MST_SETSUBI_IKATSU_LIST_TYPE = "UdtMstSetsubiIkatsu";
        /// <summary> PRM_SEDAI_NO_INT </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> TYPE_MST_SETSUBI_IKATSU_LIST </summary>
        public static readonly Type TYPE_MST_SETSUBI_IKATSU_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSetsubiIkatsu);
    }
}
