using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_MIT_DatJoken_Read
    /// </summary>
    public static class ReadDatJoken
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 型 見積条件
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtDatJoken);
    }
}
