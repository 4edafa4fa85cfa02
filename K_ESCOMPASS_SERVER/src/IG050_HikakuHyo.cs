/*
 * Declares comparison-table operations over HTTP POST. GetHikakuList takes a VmHikakuInf view
 * model, and GetBukenSeteiDetail takes one int? key. GetZairyoHikakuList takes a List of
 * UdtBukenNoMotoTeiKbn, so several keys can be compared in one call.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// GetZairyoHikakuList fits many keys into the single-body-parameter rule by wrapping them in
    /// one List argument.
    /// </summary>
    [ServiceContract]
    public interface IG050_HikakuHyo
    {
        /// <summary>
        /// 比較表情報取得
        /// </summary>
        /// <param name="hikakuInf">比較表情報ViewModel</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadHikakuListRet> GetHikakuList(VmHikakuInf hikakuInf);

        /// <summary>
        /// 物件設定情報取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiDetail(int? bukenNo);


        /// <summary>
        /// 材料費別比較情報取得
        /// </summary>
        /// <param name="prm">物件番号</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtZairyoHikakuHyoRet> GetZairyoHikakuList(List<UdtBukenNoMotoTeiKbn> prm);
    }
}
