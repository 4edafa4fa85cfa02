/*
 * Declares one operation that returns the breakdown tree as UdtReadUchiwakeTreeRet items selected
 * by a WsUchiwakeSelect; IN010_SokatsuHyo has an operation with the same name and result type that
 * takes a UdtBukenInf instead.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IZ020_UchiwakeTree
    {
        #region GetUchiwakeTree
        /// <summary>
        /// 内訳ツリー取得
        /// </summary>
        /// <param name="uchiwakeSelect">
        /// 　内訳ツリー取得条件
        /// </param>
        /// <returns>内訳ツリー</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRet> GetUchiwakeTree(
            WsUchiwakeSelect uchiwakeSelect);
        #endregion
    }
}
