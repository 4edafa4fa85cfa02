/*
 * Declares a POST-only contract whose GetBukenSetei returns the VmBukenSetei that UpdateBukenSetei
 * accepts, so one object type serves both the read and the write. This GetBukenSetei is separate
 * from the one in IC031_KagamiYokosho, because each contract has its own actions.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C120:物件設定サービス用のインターフェース
    /// </summary>
    [ServiceContract]
    public interface IC120_BukenSetei
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmBukenSetei GetBukenSetei(int? bukenNo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOBukenSeteiDetail> GetMstBukenSeteiDetail();

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateBukenSetei(VmBukenSetei vmBukenSetei);
    }
}
