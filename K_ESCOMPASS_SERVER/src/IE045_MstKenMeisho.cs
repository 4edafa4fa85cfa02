using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 件名名称管理(M)サービスインターフェース
    /// </summary>
    /// <see cref="K_ESCOMPASS_SERVER"/>
    [ServiceContract]
    public interface IE045_MstKenMeisho
    {
        /// <summary>
        /// 件名名称マスタ出力情報取得メソッド
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>件名名称マスタデータ</returns>
        /// <seealso cref="E045_MstKenMeisho.GetMstKenMeishoList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKenMeisho> GetMstKenMeishoList(int? sedai_No);

        /// <summary>
        /// 品目科目細目(ツリー)情報取得メソッド
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">品目科目細目情報受渡しクラス</param>
        /// <returns>品目科目細目(ツリー)情報</returns>
        /// <seealso cref="E045_MstKenMeisho.GetShuKaSaimokuTree"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);

        /// <summary>
        /// 件名名称マスタ書込み処理取得メソッド
        /// </summary>
        /// <param name="mstKenMeisho">設定画面から取得した件名名称マスタ情報</param>
        /// <seealso cref="E045_MstKenMeisho.WriteMstMainteKenMeisho"/>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteMstMainteKenMeisho(IEnumerable<UdtMstKenMeisho> mstKenMeisho);

    }
}
