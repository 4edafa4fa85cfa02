/*
 * Member names match WriteMstMainteYakanKbn, but the values are "UdtMstYakanKbnB", "BUKEN_NO" and
 * UdtMstYakanKbnB, so callers must qualify by class to get the B values.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteYakanKbnB
    {
        /// <summary> PRM_MST_YAKAN_KBN_LIST_TYPE </summary>
        public const string PRM_MST_YAKAN_KBN_LIST_TYPE = "UdtMstYakanKbnB";
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> TYPE_MST_YAKAN_KBN_LIST </summary>
        public static readonly Type TYPE_MST_YAKAN_KBN_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYakanKbnB);
    }
}
