/*
 * Declares two HTTP POST operations: GetShizaiBunruiList takes a VmShizaiBunruiHyoInf view model,
 * and GetBukenSeteiDetail returns UdtIOBukenSeteiDetail rows for an int? key.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The same GetBukenSeteiDetail signature also appears in other contracts. Each contract is
    /// separate, so the shared name does not clash.
    /// </summary>
    [ServiceContract]
    public interface IG020_ShizaiBunruiHyo
    {
        /// <summary>
        /// 資材分類表情報取得
        /// </summary>
        /// <param name="shizaiBunruiHyoInf">資材分類表情報ViewModel</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadShizaiBunruiListRet> GetShizaiBunruiList(VmShizaiBunruiHyoInf shizaiBunruiHyoInf);
        
        /// <summary>
        /// 物件設定明細情報取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiDetail(int? bukenNo);
    }
}
