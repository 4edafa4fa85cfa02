/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstKamokuYoto rows for a
 * nullable Int32 sedai_No and reads UdtShumokuKamokuSaimokuTree nodes for a
 * WsMstShumokuKamokuSaimokuKey. Its write takes a single WsMstMainteKamokuYoto object rather than
 * a sequence of the rows the read returns.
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
    /// The write is void but request-reply, so the caller blocks until the server answers and sees
    /// a fault if the save throws. The bare body style limits it to one parameter, which the
    /// wrapper object satisfies.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstKamokuYoto
    {
        #region GetList

        /// <summary>
        /// マスタ管理：科目用途マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKamokuYoto> GetMstKamokuYotoList(Int32? sedai_No);

        /// <summary>
        /// マスタ管理：科目取得(種目科目細目ツリー)
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion 

        #region WriteMethod

        /// <summary>
        /// マスタ管理：科目用途マスタ編集
        /// </summary>
        /// <param name="mstKamokuYoto"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKamokuYoto(WsMstMainteKamokuYoto mstKamokuYoto);
        #endregion
    }
}
