/*
 * Pairs the string "UdtMstShiten" with the Type of that simple name, the Type
 * ReadMstMainteShitenList also exposes.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteShiten
    {
        /// <summary> PRM_MST_SHITEN_LIST_TYPE </summary>
        public const string PRM_MST_SHITEN_LIST_TYPE = "UdtMstShiten";
        /// <summary> TYPE_MST_SHITEN_LIST </summary>
        public static readonly Type TYPE_MST_SHITEN_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstShiten);
    }
}
