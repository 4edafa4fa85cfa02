/*
 * Gives the string "UdtMstYakanKbn", the parameter name "SEDAI_NO" and the Type UdtMstYakanKbn;
 * the B variant reuses these member names with B-suffixed values and "BUKEN_NO".
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteYakanKbn
    {
        /// <summary> PRM_MST_YAKAN_KBN_LIST_TYPE </summary>
        public const string PRM_MST_YAKAN_KBN_LIST_TYPE = "UdtMstYakanKbn";
        /// <summary> PRM_SEDAI_NO_INT </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> TYPE_MST_YAKAN_KBN_LIST </summary>
        public static readonly Type TYPE_MST_YAKAN_KBN_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYakanKbn);
    }
}
