/*
 * Pairs the parameter name "SEDAI_NO" with the Type UdtMstSetsubiIkatsu, the counterpart of the B
 * variant that uses "BUKEN_NO".
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteSetsubiIkatsuList
    {
        /// <summary> PRM_SEDAI_NO_INT </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSetsubiIkatsu);
    }
}
