/*
 * Declares two POST operations that take the same WsSystemMstImport type and return nothing, so a
 * caller learns of failure only through a fault.
 */
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IC131_SystemMstImport
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void writeSystemMst(WsSystemMstImport sysMstImport);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void writeNishiSystemMst(WsSystemMstImport sysMstImport);
    }
}
