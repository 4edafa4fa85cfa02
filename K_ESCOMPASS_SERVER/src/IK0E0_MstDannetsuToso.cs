/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstDannetsuToso rows for a
 * nullable Int32 and reads UdtMeishoTekiyoTree nodes for a WsMstMeishoTekiyoKey. Its write takes
 * one WsMstMainteDannetsuToso object rather than the sequence the read returns, so a client must
 * build that object before saving.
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
    /// GetMstMeishoTekiyoTree has the same name and signature in several contracts. A class that
    /// implicitly implements more than one of those contracts serves all of them with a single
    /// method body.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstDannetsuToso
    {
        #region GetList

        /// <summary>
        /// マスタ管理：断熱塗装マスタ取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstDannetsuToso> GetMstDannetsuTosoList(Int32? sedai_No);

        /// <summary>
        /// 名称摘要ツリー取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);

        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：断熱塗装マスタ編集
        /// </summary>
        /// <param name="mstDannetsuToso"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstDannetsuToso(WsMstMainteDannetsuToso mstDannetsuToso);
        #endregion
    }
}
