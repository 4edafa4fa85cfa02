/*
 * Declares five POST operations. Two take a WsIOProjectBuken, two take an optional int?
 * optionCode, and one takes the UdtIOProjectBukenInf collection that GetProjectBukenDelFlgList
 * returns, so that list can be sent back unchanged to WriteProjectBukenDelFlgRest.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C050:ゴミ箱情報操作 サービスコントラクトの定義
    /// </summary>
    [ServiceContract]
    public interface IC050_Trash
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteProjectBukenTree(WsIOProjectBuken deleteTargetIOProjectBuken);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOProjectBukenInf> GetProjectBukenDelFlgList(int? optionCode);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteProjectBukenDelFlgRest(IEnumerable<UdtIOProjectBukenInf> restoreTargetIOProjectBuken);

        /// <summary>
        /// Returns nothing, so a caller has to call GetProjectBukenDelFlgList again to see the
        /// result.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteProjectBukenTrashClear(int? optionCode);
      
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ReduceProjectData(WsIOProjectBuken deleteTargetIOProjectBuken);
    }
}
