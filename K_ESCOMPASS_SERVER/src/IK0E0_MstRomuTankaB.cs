/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstRomuTankaB rows for a
 * nullable Int32 bukenNO and reads UdtShumokuKamokuSaimokuTree nodes for a
 * WsMstShumokuKamokuSaimokuKey. Its write takes a sequence of UdtMstRomuTankaB, so a list a client
 * has read can be posted back.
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
    /// No operation sets a UriTemplate, so each is reached at a path named after its method, and
    /// renaming a method breaks existing callers.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstRomuTankaB
    {
        #region GetList

        /// <summary>
        /// マスタ管理：労務単価部材マスタ取得
        /// </summary>
        /// <param name="bukenNO"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstRomuTankaB> GetMstRomuTankaBList(Int32? bukenNO);

        /// <summary>
        /// マスタ管理：種目科目細目ツリー取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：労務単価部材マスタ編集
        /// </summary>
        /// <param name="mstRomuTankaB"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstRomuTankaB(IEnumerable<UdtMstRomuTankaB> mstRomuTankaB);
        #endregion
    }
}
