/*
 * Declares a WCF service contract with a single read operation, called by HTTP POST, that takes a
 * non-nullable int buken_No and returns a sequence of UdtMstSedaiKanriDetail.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IK0E0_MstSedaiBukenNO
    {
        /// <summary>
        /// 共通キー：部見積世代選択画面のリストを作成する
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSedaiKanriDetail> GetMstSedaiKanriDetailList(int buken_No);
    }
}
