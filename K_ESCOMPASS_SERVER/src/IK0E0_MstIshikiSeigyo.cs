/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstIshikiSeigyo rows for a
 * nullable Int32 sedai_No and reads UdtShumokuKamokuSaimokuTree nodes for a
 * WsMstShumokuKamokuSaimokuKey. Its write takes a sequence of UdtMstIshikiSeigyo, the same element
 * type the first read returns.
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
    /// GetMstShuKaSaimokuTree has the same name and signature in several contracts. A class
    /// implicitly implementing more than one of them answers all of them with a single method.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstIshikiSeigyo
    {
        #region GetList

        /// <summary>
        /// マスタ管理：意匠制御マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstIshikiSeigyo> GetMstIshikiSeigyoList(Int32? sedai_No);

        /// <summary>
        /// マスタ管理：種目科目細目ツリー取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：意匠制御マスタ編集
        /// </summary>
        /// <param name="mstIshikiSeigyo"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstIshikiSeigyo(IEnumerable<UdtMstIshikiSeigyo> mstIshikiSeigyo);
        #endregion
    }
}
