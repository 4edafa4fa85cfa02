/*
 * Exposes UdtMstHasuKbn for the list class and UdtMstHasuKbnDetail for the detail class, with no
 * parameter names, unlike the pair keyed by "BUKEN_NO".
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteHasuKbnList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbn);
    }

    public static class ReadMstMainteHasuKbnDetailList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbnDetail);
    }
}
