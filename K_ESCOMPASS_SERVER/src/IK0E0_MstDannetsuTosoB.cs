/*
 * Declares a WCF service contract called by HTTP POST. It reads UdtMstDannetsuTosoB rows for a
 * nullable Int32 buken_No and reads UdtMeishoTekiyoTree nodes for a WsMstMeishoTekiyoKey. Its
 * write takes one WsMstMainteDannetsuTosoB object, not a sequence of the rows the read returns.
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
    /// With WebInvoke's default bare body style, each of these operations can take only one body
    /// parameter. That is why the write bundles its data in a single object.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstDannetsuTosoB
    {
        #region GetList

        /// <summary>
        /// マスタ管理：断熱塗装部材マスタ取得
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstDannetsuTosoB> GetMstDannetsuTosoBList(Int32? buken_No);

        /// <summary>
        /// 名称摘要ツリー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：断熱塗装部材マスタ編集
        /// </summary>
        /// <param name="mstDannetsuTosoB"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstDannetsuTosoB(WsMstMainteDannetsuTosoB mstDannetsuTosoB);
        #endregion
    }
}
