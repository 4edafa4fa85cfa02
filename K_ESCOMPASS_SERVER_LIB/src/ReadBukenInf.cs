using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_BukenInf_Search_Select
    /// </summary>
    public static class ReadBukenInf
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 物件情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtBukenInf);
    }
}
