/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstRomuTanka rows for a
 * nullable Int32 sedai_No and reads UdtShumokuKamokuSaimokuTree nodes for a
 * WsMstShumokuKamokuSaimokuKey. Its write takes a sequence of UdtMstRomuTanka, the element type
 * the first read returns.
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
    /// WebInvoke's default bare body style allows one body parameter per operation, so adding a
    /// second parameter to any method here also requires a wrapped body style.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstRomuTanka
    {
        #region GetList

        /// <summary>
        /// マスタ管理：労務単価マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstRomuTanka> GetMstRomuTankaList(Int32? sedai_No);

        /// <summary>
        /// マスタ管理：種目科目細目ツリー取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：労務単価マスタ編集
        /// </summary>
        /// <param name="mstRomuTanka"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstRomuTanka(IEnumerable<UdtMstRomuTanka> mstRomuTanka);
        #endregion
    }
}
