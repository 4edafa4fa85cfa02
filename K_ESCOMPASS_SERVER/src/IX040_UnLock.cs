/*
 * Declares the lock-release contract. GetUnLockUser lists login IDs for an int option code, and
 * UnLock accepts a list of the same UdtLoginIdUnLock type, so entries from the read can be passed
 * straight to the release.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IX040_UnLock
    {
        #region GetUnLockUser
        /// <summary>
        /// ロック解除画面で使用するログインID情報一覧を取得する
        /// </summary>
        /// <param name="optionCode"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtLoginIdUnLock> GetUnLockUser(int optionCode);
        #endregion

        #region UnLock
        /// <summary>
        /// ロック中のデータを全て解除する
        /// </summary>
        /// <param name="userList"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void UnLock(IEnumerable<UdtLoginIdUnLock> userList);
        #endregion
    }
}
