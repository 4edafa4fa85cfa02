/*
 * Pairs the parameter name "BUKEN_NO" with a record Type for two lookups, one giving UdtMstHasuKbn
 * and the other UdtMstHasuKbnDetail.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadBukenHasuKbnList
    {
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbn);
    }

    /// <summary>
    /// Holds its own copy of the "BUKEN_NO" string, so editing one copy leaves the other unchanged.
    /// </summary>
    public static class ReadBukenHasuKbnDetailList
    {
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbnDetail);
    }
}
