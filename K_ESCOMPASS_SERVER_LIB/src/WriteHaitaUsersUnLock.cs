/*
 * Names SHITEN_CD, OPTION_CD and a user list whose value equals TYPE_USER_LIST.Name; the same
 * UdtLoginIdUnLock class is ReadHaitaUsersList's result Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteHaitaUsersUnLock
    {
        #region パラメータ名称
        public const string PRM_SHITEN_CD = "SHITEN_CD";
        public const string PRM_OPTION_CD = "OPTION_CD";
        public const string PRM_USER_LIST_TYPE = "UdtLoginIdUnLock";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtLoginIdUnLock)
        /// </summary>
        public static readonly Type TYPE_USER_LIST = typeof(UdtLoginIdUnLock);
        #endregion
    }
}
