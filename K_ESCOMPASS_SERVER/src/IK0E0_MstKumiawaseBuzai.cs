/*
 * Declares a WCF service contract called by HTTP POST. It reads every UdtMstKumiawaseBuzai row
 * through a parameterless operation and reads UdtMeishoTekiyoTree nodes for a
 * WsMstMeishoTekiyoKey. Its write takes a sequence of UdtMstKumiawaseBuzai back.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The parameterless read is still a POST operation, so clients post to it with no argument in
    /// the body rather than issuing a GET.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstKumiawaseBuzai
    {
        #region GetList

        /// <summary>
        /// マスタ管理：組み合わせ部材マスタ取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKumiawaseBuzai> GetMstKumiawaseBuzaiList();

        /// <summary>
        /// 名称摘要ツリー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion
        #region WriteMethod

        /// <summary>
        /// マスタ管理：組み合わせ部材マスタ編集
        /// </summary>
        /// <param name="mstKumiawaseBuzai"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKumiawaseBuzai(IEnumerable<UdtMstKumiawaseBuzai> mstKumiawaseBuzai);
        #endregion
    }
}
