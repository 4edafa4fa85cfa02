/*
 * Declares one POST operation with no arguments that returns the branch list as
 * UdtReadShitenListRet items, so every call asks for the same list.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IZ010_Shiten
    {
        #region GetShitenList
        /// <summary>
        /// 支店一覧を取得する
        /// </summary>
        /// <returns>支店一覧</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtReadShitenListRet> GetShitenList();
        #endregion
    }
}
