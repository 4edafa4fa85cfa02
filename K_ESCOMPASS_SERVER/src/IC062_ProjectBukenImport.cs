/*
 * Declares the import contract, in which four operations take the raw request body as a Stream and
 * return nothing. Because the Stream is their only parameter, no other typed value accompanies the
 * body. CheckImportBukenCode instead takes a serialized WsProjectBukenImport and returns
 * UdtIOProjectBukenInf_List items.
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
    /// C062:物件インポートサービス用のインターフェース
    /// </summary>
    [ServiceContract]
    public interface IC062_ProjectBukenImport
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ImportProjectBuken(System.IO.Stream data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOProjectBukenInf_List> CheckImportBukenCode(WsProjectBukenImport ImportTarget);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ImportProjectBukenTnKoteiKeep(System.IO.Stream data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ImportProjectBukenKeisanKeihiKeep(System.IO.Stream data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ImportProjectBuken_OPCD6(System.IO.Stream data);
    }
}
