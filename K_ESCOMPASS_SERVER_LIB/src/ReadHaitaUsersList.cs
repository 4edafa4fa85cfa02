/*
 * Names two parameters, SHITEN_CD and OPTION_CD, and a result Type of UdtLoginIdUnLock, which
 * WriteHaitaUsersUnLock takes back as its user-list parameter Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadHaitaUsersList
    {
        #region パラメータ名称
        public const string PRM_SHITEN_CD = "SHITEN_CD";
        public const string PRM_OPTION_CD = "OPTION_CD";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtLoginIdUnLock)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtLoginIdUnLock);
        #endregion
    }
}
