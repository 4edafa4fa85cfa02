/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstKeihiB rows for a nullable
 * Int32 buken_No and reads UdtShumokuKamokuSaimokuTree nodes for a WsMstShumokuKamokuSaimokuKey.
 * Its write takes a sequence of UdtMstKeihiB, so a list a client has read can be posted back.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The operation paths come from the method names because no UriTemplate is set, so renaming a
    /// method changes the URL that clients must call.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstKeihiB
    {
        #region GetList

        /// <summary>
        /// マスタ管理：少額部材マスタ取得
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKeihiB> GetMstKeihiBList(Int32? buken_No);

        /// <summary>
        /// マスタ管理：種目科目細目ツリー取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：少額部材マスタ編集
        /// </summary>
        /// <param name="mstKeihiB"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKeihiB(IEnumerable<UdtMstKeihiB> mstKeihiB);
        #endregion
    }
}
