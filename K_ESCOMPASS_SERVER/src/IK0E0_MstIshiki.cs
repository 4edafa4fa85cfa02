/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstIshiki rows for a nullable
 * Int32 sedai_No and reads UdtMeishoTekiyoTree nodes for a WsMstMeishoTekiyoKey. Its write takes a
 * sequence of UdtMstIshiki, the same element type the read returns.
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
    /// No operation sets a UriTemplate, so each one is posted to a path made from its method name.
    /// Renaming a method changes its URL.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstIshiki
    {
        #region GetList

        /// <summary>
        /// マスタ管理：意匠マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstIshiki> GetMstIshikiList(Int32? sedai_No);

        /// <summary>
        /// 名称摘要ツリー取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：意匠マスタ編集
        /// </summary>
        /// <param name="mstIshiki"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstIshiki(IEnumerable<UdtMstIshiki> mstIshiki);
        #endregion
    }
}
