/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstKeihi rows for a nullable
 * Int32 sedai_No and reads UdtShumokuKamokuSaimokuTree nodes for a WsMstShumokuKamokuSaimokuKey.
 * Its write takes a sequence of UdtMstKeihi, the element type the first read returns.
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
    /// Because the sedai_No parameter is nullable, a client may post null, and an implementation
    /// has to handle a value that has no HasValue.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstKeihi
    {
        #region GetList

        /// <summary>
        /// マスタ管理：共通マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKeihi> GetMstKeihiList(Int32? sedai_No);

        /// <summary>
        /// マスタ管理：種目科目細目ツリー取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：共通マスタ編集
        /// </summary>
        /// <param name="mstKeihi"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKeihi(IEnumerable<UdtMstKeihi> mstKeihi);
        #endregion
    }
}
