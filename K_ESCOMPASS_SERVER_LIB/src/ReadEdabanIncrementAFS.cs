using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_Edaban_Increment_AFS
    /// </summary>
    public static class ReadEdabanIncrementAFS
    {
        /// <summary>
        /// 見積NO
        /// </summary>
        public const string PRM_MIT_NO_VARCHAR = "MIT_NO";

        /// <summary>
        /// 型 見積鏡資料
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstKagami);
    }
}
