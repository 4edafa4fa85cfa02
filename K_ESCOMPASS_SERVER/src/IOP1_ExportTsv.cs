/*
 * Declares a WCF contract of four parameterless export operations, each returning a collection of
 * one batch data type from the K_COLLECTION common library.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_COLLECTION_COMMON_LIB.DataObject.UserDataType.BATCHES;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// None of the operations has a parameter through which a caller could narrow the result. Each
    /// is still bound to POST by WebInvoke, even though it only reads.
    /// </summary>
    [ServiceContract]
    public interface IOP1_ExportTsv
    {
        /// <summary>
        /// 建物抽出
        /// </summary>
        /// <returns>建物</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtTatemono> GetTatemono();

        /// <summary>
        /// 設備概要
        /// </summary>
        /// <returns>設備概要</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtSetsubiGaiyo> GetSetsubiGaiyo();

        /// <summary>
        /// 見積
        /// </summary>
        /// <returns>見積</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMitsumori> GetMitsumori();

        /// <summary>
        /// 工事費
        /// </summary>
        /// <returns>工事費</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKojiHiyo> GetKojiHiyo();
    }
}
