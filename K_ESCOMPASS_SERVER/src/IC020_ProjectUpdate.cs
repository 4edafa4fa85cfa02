using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IC020_ProjectUpdate
    {
        /// <summary>
        /// Both project writes take WsIOProjectBuken. They return the same types as GetProjectInf
        /// and GetProjectDALRIVOInf in IC000_Common.
        /// </summary>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        UdtProjectInf WriteProjectInf(WsIOProjectBuken ioProjectInf);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtProjectDALRIVOInf WriteProjectDALRIVOInf(WsIOProjectBuken ioProjectInf);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtIOProjectBukenInf> CheckShitenMitsumoriki(WsIOProjectBuken projectInf);
    }
}
