using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Its Udt types come from SYMETEC_COMMON_LIB rather than K_ESCOMPASS_COMMON_LIB.
    /// GetHanyoSuchiList takes a list of parameters, so several lookups go in one request.
    /// </summary>
    [ServiceContract]
    public interface IZ010_HanyoName
    {
        #region GetHanyoNameList
        /// <summary>
        /// 汎用名称リストを取得する
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtHanyoNameRet> GetHanyoNameList(WsHanyoMeisho param);
        #endregion

        #region GetHanyoSuchiList
        /// <summary>
        /// 汎用数値リストを取得する
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtHanyoSuchiRet> GetHanyoSuchiList(IEnumerable<UdtHanyoSuchiPrm> param);
        #endregion
    }
}
