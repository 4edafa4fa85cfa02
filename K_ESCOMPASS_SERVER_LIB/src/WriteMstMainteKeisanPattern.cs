/*
 * Pairs the string "UdtMstKeisanPattern" with the Type of that simple name; unlike the read class,
 * it defines no "OPTION_CD" parameter.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteKeisanPattern
    {
        /// <summary> PRM_MST_KEISAN_PATTERN_LIST_TYPE </summary>
        public const string PRM_MST_KEISAN_PATTERN_LIST_TYPE = "UdtMstKeisanPattern";
        /// <summary> TYPE_MST_KEISAN_PATTERN_LIST </summary>
        public static readonly Type TYPE_MST_KEISAN_PATTERN_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKeisanPattern);
    }
}
