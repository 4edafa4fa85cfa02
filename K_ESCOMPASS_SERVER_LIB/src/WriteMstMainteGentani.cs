/*
 * Pairs the string "UdtMstGentani" with the Type of that simple name, the same Type the Gentani
 * maintenance read exposes.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteGentani
    {
        /// <summary> PRM_MST_GENTANI_LIST_TYPE </summary>
        public const string PRM_MST_GENTANI_LIST_TYPE = "UdtMstGentani";
        /// <summary> TYPE_MST_GENTANI_LIST </summary>
        public static readonly Type TYPE_MST_GENTANI_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstGentani);
    }
}
