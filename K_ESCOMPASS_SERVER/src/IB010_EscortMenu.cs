/*
 * Declares a POST-only WCF contract for menu data: reading buken history with an optional count,
 * recording a buken in that history, fetching project buken info by number, and reading a nullable
 * last-update timestamp.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IB010_EscortMenu
    {
        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtBukenRirekiRet> GetBukenRireki(int? count);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SetBukenRireki(int? bukenNo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtIOProjectBukenInf GetProjectBukenInf(int? bukenNo);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        DateTime? GetLastUpdateSystemCommon();
    }
}
