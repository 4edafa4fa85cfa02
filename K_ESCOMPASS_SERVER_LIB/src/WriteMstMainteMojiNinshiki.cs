/*
 * Gives the string "UdtMstMojiNinshiki", the parameter name "KAISHA_NO" and the Type
 * UdtMstMojiNinshiki, matching the parameter and Type of the MojiNinshiki list read in separate
 * fields.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteMojiNinshiki
    {
        /// <summary> PRM_MST_MOJININSHIKI_LIST_TYPE </summary>
        public const string PRM_MST_MOJININSHIKI_LIST_TYPE = "UdtMstMojiNinshiki";
        /// <summary> PRM_KAISHA_NO_INT </summary>
        public const string PRM_KAISHA_NO_INT = "KAISHA_NO";
        /// <summary> TYPE_MST_MOJININSHIKI_LIST </summary>
        public static readonly Type TYPE_MST_MOJININSHIKI_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMojiNinshiki);
    }
}
