using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 移植語記事項情報サービスインターフェース
    /// </summary>
    [ServiceContract]
    public interface IE020_Ishikimono
    {
        /// <summary>
        /// 移植語記事項項目INSERT情報取得メソッド
        /// </summary>
        /// <param name="prm">物件情報リスト</param>
        /// <returns>移植語記事項項目INSERT情報</returns>
        /// <seealso cref="E020_Ishikimono.CalcIshikimonoJido"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIshikiInsertRow> CalcIshikimonoJido(WsIshikimonoJidoPrm prm);

        /// <summary>
        /// 移植語記事項重複明細INSERT情報取得メソッド
        /// </summary>
        /// <param name="prm">物件情報リスト</param>
        /// <returns>移植語記事項重複明細INSERT情報</returns>
        /// <seealso cref="E020_Ishikimono.CalcIshikimonoJido2"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIshikiDuplicateRow> CalcIshikimonoJido2(WsIshikimonoJidoPrm prm);

        /// <summary>
        /// 移植語記事項Noのチェック情報取得メソッド
        /// </summary>
        /// <param name="prm">コード整合性チェックPRM</param>
        /// <returns>コード整合性チェック情報</returns>
        /// <seealso cref="E020_Ishikimono.CheckCode"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIshikiDuplicateRow> CheckCode(WsCheckCodePrm prm);
    }
}
