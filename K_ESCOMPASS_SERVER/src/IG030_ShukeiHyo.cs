/*
 * Declares two HTTP POST operations: GetShukeiList takes a VmShukeiInf view model, and
 * GetBukenSeteiDetail returns UdtIOBukenSeteiDetail rows for an int? key.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// GetBukenSeteiDetail repeats a signature used by other contracts, and because each contract
    /// is separate the name does not clash.
    /// </summary>
    [ServiceContract]
    public interface IG030_ShukeiHyo
    {
        /// <summary>
        /// 集計表情報取得
        /// </summary>
        /// <param name="shukeiInf">集計表情報ViewModel</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadShukeiListRet> GetShukeiList(VmShukeiInf shukeiInf);

        /// <summary>
        /// 物件設定明細情報取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiDetail(int? bukenNo);
    }
}
