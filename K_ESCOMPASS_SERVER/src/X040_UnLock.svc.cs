/*
 * Lists the users who hold case locks and releases the locks for a given set of users.
 * GetUnLockUser filters the lock holders by an option code and returns them as UdtLoginIdUnLock
 * rows. UnLock accepts rows of the same type, so rows read by GetUnLockUser can be passed straight
 * back. Each call maps a NORMAL procedure return to SUCCESS and any other return to FAILURE before
 * responding.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Collections;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 案件ロック解除
    /// </summary>
    public class X040_UnLock : KServiceBase, IX040_UnLock
    {
        /// <summary>
        /// ロックのかかっているユーザリストを取得する
        /// </summary>
        /// <returns>ロックのかかっているユーザリスト</returns>
        public IEnumerable<UdtLoginIdUnLock> GetUnLockUser(int optionCode)
        {
            IEnumerable<UdtLoginIdUnLock> result;
            // Only the procedure type name is passed to getDataBaseAccess; unlike the column
            // pattern service, no method label is given.
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadHaitaUsersList).Name))
            {
                dba.SetParam("OPTION_CD",SqlDbType.Int, optionCode);

                result = dba.ExecProcedure<UdtLoginIdUnLock>();

                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(ServiceStatusConstant.X040_GET_UNLOCK_USER.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.X040_GET_UNLOCK_USER.FAILURE);
            }
            return returnResponse(result);
        }

        /// <summary>
        /// ユーザに対しのロック解除
        /// </summary>
        /// <param name="userList">ユーザリスト</param>
        public void UnLock(IEnumerable<UdtLoginIdUnLock> userList)
        {
            using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteHaitaUsersUnLock).Name))
            {
                // パラメータ設定
                dba.SetParam("UdtLoginIdUnLock",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(userList));

                // ストアドの実行
                dba.ExecProcedure();

                // 戻り値の取得
                SqlServerConstant.RETURN_VALUE res = dba.ReturnValue;
                // As in GetUnLockUser, only NORMAL counts as success.
                if (res == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(ServiceStatusConstant.X040_UNLOCK.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.X040_UNLOCK.FAILURE);
            }
            returnResponse();
        }
    }
}
