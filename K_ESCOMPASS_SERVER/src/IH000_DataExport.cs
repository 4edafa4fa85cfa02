/*
 * Declares two HTTP POST operations: one streams export content for a WsDatateikyoPrm, the other
 * returns a WsShitamitsumoriData object for an int key.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Returning Stream makes WCF send the stream's bytes as the raw response body instead of
    /// serializing an object. GetShitamitsumoriData takes a non-nullable int, unlike the int? keys
    /// used elsewhere.
    /// </summary>
    [ServiceContract]
    public interface IH000_DataExport
    {
        /// <summary>
        /// データ提供(エクスポート)情報
        /// </summary>
        /// <param name="datateikyoPrm">データ提供パラメータ</param>
        /// <returns>エクスポートのSTREAMを返す</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        Stream GetExportData(WsDatateikyoPrm datateikyoPrm);



        /// <summary>
        /// 下見積データ取得
        /// </summary>
        /// <param name="bukenNo">件名No</param>
        /// <returns>下見積データ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsShitamitsumoriData GetShitamitsumoriData(int bukenNo);
    }
}
