/*
 * Declares a WCF service contract with two read operations and two write operations, all called by
 * HTTP POST. One read takes a nullable Int32 and returns UdtMstKamokuKensaku rows. The other takes
 * a WsMstShumokuKamokuSaimokuKey and returns UdtShumokuKamokuSaimokuTree nodes. Both writes take a
 * single WsMstMainteKamokuKensaku object rather than a sequence.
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
    /// The two write operations accept the same body type, so the server tells them apart only by
    /// the operation name in the request path. Renaming either one breaks clients that post to it.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_KamokuKensaku
    {
        #region GetList

        /// <summary>
        /// マスタ管理：科目検索マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns> 
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKamokuKensaku> GetMstKamokuKensakuList(Int32? sedai_No);

        /// <summary>
        /// マスタ管理：科目検索取得(種目科目細目ツリー)
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion 

        #region WriteMethod

        /// <summary>
        /// マスタ管理：科目検索マスタ編集
        /// </summary>
        /// <param name="mstKamokuKensaku"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMainteKamokuKensaku(WsMstMainteKamokuKensaku mstKamokuKensaku);

        /// <summary>
        /// マスタ管理：細目検索マスタ編集
        /// </summary>
        /// <param name="mstKamokuKensaku"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMainteSaimokuKensaku(WsMstMainteKamokuKensaku mstKamokuKensaku);

        #endregion
    }
}
