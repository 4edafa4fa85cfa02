using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_Yokosho_Detail_Read
    /// </summary>
    public static class ReadYokoshoDetail
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 型 物件情報_明細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstYokoDetail);
    }
}
