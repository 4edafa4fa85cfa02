/*
 * Pairs the parameter name "BUKEN_NO" with the Type UdtMstYakanKbnB, while the non-B list keys on
 * "SEDAI_NO".
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteYakanKbnBList
    {
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYakanKbnB);
    }
}
