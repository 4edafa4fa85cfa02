/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstMakerKakeRtB rows for a
 * nullable Int32 buken_No and reads UdtMeishoTekiyoTree nodes for a WsMstMeishoTekiyoKey. Its
 * write takes a sequence of UdtMstMakerKakeRtB, so rows a client has read can be sent back.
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
    /// The write returns void but is not one-way, so WCF still sends a reply and any server-side
    /// exception reaches the client as a fault.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstMakerKakeRtB
    {
        #region GetList

        /// <summary>
        /// マスタ管理：メーカー掛け率部材マスタ取得
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMakerKakeRtB> GetMstMakerKakeRtBList(Int32? buken_No);

        /// <summary>
        /// 名称摘要ツリー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：メーカー掛け率部材マスタ編集
        /// </summary>
        /// <param name="mstMakerKakeRtB"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMakerKakeRtB(IEnumerable<UdtMstMakerKakeRtB> mstMakerKakeRtB);
        #endregion
    }
}
