/*
 * Pairs the string "UdtIOMeisaiInf" with the Type UdtMeisaiInf; the string does not match the
 * simple name of the Type held here.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMeisaiInfBesshi
    {
        /// <summary> PRM_MEISAI_INF_KEY_TYPE </summary>
        public const string PRM_MEISAI_INF_KEY_TYPE = "UdtIOMeisaiInf";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiInf);
    }
}
