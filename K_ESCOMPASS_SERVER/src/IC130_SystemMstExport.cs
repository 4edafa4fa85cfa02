/*
 * Declares one POST operation that takes a WsSysteｍMstExport and returns a raw Stream as the
 * response body.
 */
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IC130_SystemMstExport
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        System.IO.Stream makeSystemMstExportFile(WsSysteｍMstExport wsSysExp);

    }
}
