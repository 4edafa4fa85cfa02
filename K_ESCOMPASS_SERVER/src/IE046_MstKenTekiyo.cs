using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 件名摘要管理サービスインターフェース
    /// </summary>
    /// <see cref="K_ESCOMPASS_SERVER"/>
    [ServiceContract]
    public interface IE046_MstKenTekiyo
    {
        /// <summary>
        /// 件名摘要マスタ出力情報取得メソッド
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns> 件名摘要マスタデータ</returns>
        /// <seealso cref="E046_MstKenTekiyo.GetMstKenTekiyoList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKenTekiyo> GetMstKenTekiyoList(int? sedai_No);

        /// <summary>
        /// 品目科目細目(ツリー)情報取得メソッド
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">品目科目細目情報受渡しクラス</param>
        /// <returns>品目科目細目(ツリー)情報</returns>
        /// <seealso cref="E046_MstKenTekiyo.GetShuKaSaimokuTree"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);

        /// <summary>
        /// 件名摘要マスタ書込み処理取得メソッド
        /// </summary>
        /// <param name="mstKenTekiyo">設定画面から取得した件名摘要マスタ情報</param>
        /// <seealso cref="E046_MstKenTekiyo.WriteMstMainteKenTekiyo"/>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteMstMainteKenTekiyo(IEnumerable<UdtMstKenTekiyo> mstKenTekiyo);

    }
}
