/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstKamokuSeko rows for a
 * nullable Int32 sedai_No and reads UdtShumokuKamokuSaimokuTree nodes for a
 * WsMstShumokuKamokuSaimokuKey. Its write takes one WsMstMainteKamokuSeko object rather than the
 * sequence the read returns, so clients must package their changes into that object.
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
    /// With no UriTemplate set, each operation is posted to a path named after its method. Renaming
    /// a method breaks existing callers.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstKamokuSeko
    {
        #region GetList

        /// <summary>
        /// マスタ管理：科目施工マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKamokuSeko> GetMstKamokuSekoList(Int32? sedai_No);

        /// <summary>
        /// マスタ管理：種目科目細目ツリー取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion 

        #region WriteMethod

        /// <summary>
        /// マスタ管理：科目施工マスタ編集
        /// </summary>
        /// <param name="mstKamokuSeko"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKamokuSeko(WsMstMainteKamokuSeko mstKamokuSeko);
        #endregion
    }
}
