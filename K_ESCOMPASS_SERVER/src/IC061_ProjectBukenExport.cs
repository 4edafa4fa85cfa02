/*
 * Declares the export contract, whose ExportProjectBuken returns a raw Stream that WCF writes out
 * as the response body instead of serializing a data object.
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
    /// C061:物件エクスポートサービス用のインターフェース
    /// </summary>
    [ServiceContract]
    public interface IC061_ProjectBukenExport
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> SetBukenCollectionHaita(IEnumerable<UdtIOProjectBukenInf_List> oya);
            
        [OperationContract]
        [WebInvoke(Method = "POST")]
        System.IO.Stream ExportProjectBuken(WsProjectBukenExport parameter);

        /// <summary>
        /// Takes UdtIOProjectBukenInf items, whereas SetBukenCollectionHaita takes
        /// UdtIOProjectBukenInf_List items, so a caller holding one type must build the other.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DelBukenCollectionHaita(IEnumerable<UdtIOProjectBukenInf> oya);
    }
}
