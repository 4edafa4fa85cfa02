/*
 * Declares read-edit-write operations for UdtIOBuzaiHenkan rows: GetBuzaiHenkanMeisaiList reads
 * them for a WsUchiwakeSelect, and UpdBuzaiHenkan posts a collection of the same type back.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// GetBuzaiHenkanList takes no argument and returns a separate type, UdtReadBuzaiHenkanListRet,
    /// which no write operation here accepts.
    /// </summary>
    [ServiceContract]
    public interface IJ020_BuzaiChange
    {
        /// <summary>
        /// 部材変換を取得します
        /// </summary>
        /// <returns>部材変換</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadBuzaiHenkanListRet> GetBuzaiHenkanList();

        /// <summary>
        /// 部材変更を取得します
        /// </summary>
        /// <returns>部材変更</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOBuzaiHenkan> GetBuzaiHenkanMeisaiList(WsUchiwakeSelect uchiwakeSelect);

        /// <summary>
        /// 部材変更反映します
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdBuzaiHenkan(IEnumerable<UdtIOBuzaiHenkan> buzaiHenkan);

    }
}
