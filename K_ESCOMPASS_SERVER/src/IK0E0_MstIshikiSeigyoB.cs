/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstIshikiSeigyoB rows for a
 * nullable Int32 buken_No and reads UdtShumokuKamokuSaimokuTree nodes for a
 * WsMstShumokuKamokuSaimokuKey. Its write takes a sequence of UdtMstIshikiSeigyoB, so rows a
 * client has read can be sent back unchanged in type.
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
    /// WebInvoke's default bare body style allows one body parameter per operation, and every
    /// operation here keeps to that limit.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstIshikiSeigyoB
    {
        #region GetList

        /// <summary>
        /// マスタ管理：意匠制御部材マスタ取得
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstIshikiSeigyoB> GetMstIshikiSeigyoBList(Int32? buken_No);

        /// <summary>
        /// マスタ管理：種目科目細目ツリー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：意匠制御部材マスタ編集
        /// </summary>
        /// <param name="mstIshikiSeigyoB"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstIshikiSeigyoB(IEnumerable<UdtMstIshikiSeigyoB> mstIshikiSeigyoB);
        #endregion
    }
}
