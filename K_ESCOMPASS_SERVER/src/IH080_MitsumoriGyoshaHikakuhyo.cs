/*
 * Declares two read operations over HTTP POST that both take UdtKeyBukenUchiwakePrm, the same key
 * that GetBukenUchiwakeTree in IG010_MitsumoriShoshiki uses.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Both methods share a summary and a key type but return different row types,
    /// UdtIOMeisaiDetail and UdtIOMeisaiInf.
    /// </summary>
    [ServiceContract]
    public interface IH080_MitsumoriGyoshaHikakuhyo
    {
        /// <summary>
        /// 物件明細情報取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOMeisaiDetail> readShitamitsumoriTorikomiList(UdtKeyBukenUchiwakePrm bukenUchiwakePrm);


        /// <summary>
        /// 物件明細情報取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOMeisaiInf> readMeisaiInfList(UdtKeyBukenUchiwakePrm bukenUchiwakePrm);

    }
}
