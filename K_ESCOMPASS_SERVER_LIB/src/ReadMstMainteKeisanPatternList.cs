/*
 * Pairs the Type UdtMstKeisanPattern with a parameter constant whose value is "OPTION_CD", not the
 * GAMEN_MODE_KBN text its name carries.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteKeisanPatternList
    {
        /// <summary> PRM_GAMEN_MODE_KBN_INT </summary>
        public const string PRM_GAMEN_MODE_KBN_INT = "OPTION_CD";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKeisanPattern);
    }
}
