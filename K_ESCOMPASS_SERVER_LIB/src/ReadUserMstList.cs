using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Mst_User_List
    /// </summary>
    public static class ReadUserMstList
    {
        /// <summary>
        /// 型 ユーザーマスタ
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadUserListRet);
    }
}
