/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstMakerKakeRt rows for a
 * nullable Int32 sedai_No and reads UdtMeishoTekiyoTree nodes for a WsMstMeishoTekiyoKey. Its
 * write takes a sequence of UdtMstMakerKakeRt, the same element type the first read returns.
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
    /// GetMstMeishoTekiyoTree shares its name and signature with other contracts, so one class
    /// implicitly implementing several of them serves all of them with a single body.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstMakerKakeRt
    {
        #region GetList

        /// <summary>
        /// マスタ管理：メーカー掛け率マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMakerKakeRt> GetMstMakerKakeRtList(Int32? sedai_No);

        /// <summary>
        /// 名称摘要ツリー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：メーカー掛け率マスタ編集
        /// </summary>
        /// <param name="mstMakerKakeRt"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMakerKakeRt(IEnumerable<UdtMstMakerKakeRt> mstMakerKakeRt);
        #endregion
    }
}
