/*
 * Declares a WCF service contract with two read operations called by HTTP POST, both keyed by a
 * WsMstMeishoTekiyoKey. One returns UdtMstBuzaiMeisho rows and the other returns
 * UdtMstBuzaiTekiyoInf rows. Neither has a write counterpart.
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
    /// A client may post null for the key, and it arrives as a null parameter.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstMeishoTekiyo
    {
        /// <summary>
        /// 部材名称マスタを抽出する
        /// </summary>
        /// <param name="mstMeishoTekiyoKey"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBuzaiMeisho> GetMstBuzaiMeishoList(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);

        /// <summary>
        /// 部材摘要マスタを抽出する
        /// </summary>
        /// <param name="mstMeishoTekiyoKey"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBuzaiTekiyoInf> GetMstBuzaiTekiyoInfoList(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
    }
}
