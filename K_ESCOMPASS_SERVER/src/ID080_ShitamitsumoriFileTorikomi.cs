/*
 * Declares a WCF service contract whose four operations are all exposed over HTTP POST through
 * WebInvoke. One takes a WsShitaMitumoriFileInputInf and returns a
 * UdtShitamitsumoriFileTorikomiRet. Two return UdtShitamitsumoriGyoshaInf sequences built from
 * different input element types, and one returns a sequence of the same UdtTorikomiUchiwakeInf
 * type it receives. The contract itself imposes no order of calls.
 */
using System.Collections.Generic;
using System.ServiceModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// ServiceContract and OperationContract make these members callable by WCF clients, and a
    /// method added without OperationContract would not be exposed. WebInvoke with POST carries
    /// request data in the message body.
    /// </summary>
    [ServiceContract]
    public interface ID080_ShitamitsumoriFileTorikomi
    {
        /// <summary>
        /// 下見積情報取込結果
        /// </summary>
        /// <param name="gyoshaKbn">業者連区分</param>
        /// <returns>下見積情報取込結果</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        UdtShitamitsumoriFileTorikomiRet SetShitamitsumori(WsShitaMitumoriFileInputInf gyoshaKbn);

        /// <summary>
        /// 下見積業者区分テーブル取得
        /// </summary>
        /// <param name="shitaMitsumoriGyoshaInf">業者区分ユーザーデータタイプ(物件単位の連区分を保持)</param>
        /// <returns>業者区分ユーザーデータタイプ</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtShitamitsumoriGyoshaInf> GetAkiGyoshaKbnTable(IEnumerable<UdtShitamitsumoriGyoshaInf> shitaMitsumoriGyoshaInf);

        /// <summary>
        /// 科目別下見積業者区分テーブル取得
        /// </summary>
        /// <param name="shitaMitsumoriGyoshaInf">科目別下見積業者区分情報(プログラムの入力パレットの科目区分単位)</param>
        /// <returns>科目別下見積業者区分情報</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtShitamitsumoriGyoshaInf> GetKamokubetsuAkiGyoshaKbnTable(IEnumerable<UdtIOKamokubetsuShitaMitsumori> shitaMitsumoriGyoshaInf);

        /// <summary>
        /// internal_folderから内訳を読んで、内訳名の変更チェックをする
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtTorikomiUchiwakeInf> ReadUchiwakeNoShitamiUchiwakeNmCheck(IEnumerable<UdtTorikomiUchiwakeInf> torikomiUchiwakeInf);
    }
}
