/*
 * Declares a POST-only WCF contract for lookups shared across screens: the user master list,
 * project info and its DALRIVO variant, and a collection record set read by an optional buken
 * number. Project info and its DALRIVO variant are both keyed by the same WsSearchProjectBuken
 * search object.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IC000_Common
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUserListRet> GetUserMstList();

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtProjectInf GetProjectInf(WsSearchProjectBuken pjBk);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtProjectDALRIVOInf GetProjectDALRIVOInf(WsSearchProjectBuken pjBk);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        WsCPCollection ReadCollectionBukenRecords(int? bukenNo);

    }
}
