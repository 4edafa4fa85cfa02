using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_SysCmn_SelectLastUpdate
    /// </summary>
    public static class ReadLastUpdateSystemCommon
    {
        /// <summary>
        /// 型 共通更新情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstSedai);
    }
}
