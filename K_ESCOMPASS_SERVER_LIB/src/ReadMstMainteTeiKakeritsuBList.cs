/*
 * Pairs "BUKEN_NO" with the Type UdtMstTeiKakeritsu, not a B-suffixed type; the matching write
 * class uses UdtMstTeiKakeritsuB.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteTeiKakeritsuBList
    {
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTeiKakeritsu);
    }
}
