/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstSizeIshikiKakeRt rows for a
 * nullable Int32 sedai_No and reads UdtMeishoTekiyoTree nodes for a WsMstMeishoTekiyoKey. Its
 * write takes a sequence of UdtMstSizeIshikiKakeRt, the same element type the first read returns.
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
    /// Each operation's URL comes from its method name because no UriTemplate is set. With the
    /// default bare body style, each operation takes at most one body parameter.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstSizeIshikiKakeRt
    {
        #region GetList

        /// <summary>
        /// マスタ管理：サイズ別意匠掛け率マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSizeIshikiKakeRt> GetMstSizeIshikiKakeRtList(Int32? sedai_No);

        /// <summary>
        /// 名称摘要ツリー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：サイズ別意匠掛け率マスタ編集
        /// </summary>
        /// <param name="mstSizeIshikiKakeRt"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstSizeIshikiKakeRt(IEnumerable<UdtMstSizeIshikiKakeRt> mstSizeIshikiKakeRt);
        #endregion
    }
}
