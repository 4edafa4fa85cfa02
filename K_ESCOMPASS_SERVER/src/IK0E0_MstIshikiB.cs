/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstIshikiB rows for a nullable
 * Int32 buken_No and reads UdtMeishoTekiyoTree nodes for a WsMstMeishoTekiyoKey. Its write takes a
 * sequence of UdtMstIshikiB, so a list a client has read can be posted back.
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
    /// The write returns void but is request-reply rather than one-way, so the client waits for the
    /// reply and receives a fault if the server throws.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstIshikiB
    {
        #region GetList

        /// <summary>
        /// マスタ管理：意匠部材マスタ取得
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstIshikiB> GetMstIshikiBList(Int32? buken_No);

        /// <summary>
        /// 名称摘要ツリー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：意匠部材マスタ編集
        /// </summary>
        /// <param name="mstIshikiB"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstIshikiB(IEnumerable<UdtMstIshikiB> mstIshikiB);
        #endregion
    }
}
