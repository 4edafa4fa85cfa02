using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;



namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 件名単価マスタ管理サービスインターフェース
    /// </summary>
    /// <see cref="K_ESCOMPASS_SERVER"/>
    [ServiceContract]
    public interface IE050_MstKenTankaMeisaiInf
    {
        /// <summary>
        /// 件名単価マスタ出力情報取得メソッド
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>件名単価マスタデータ</returns>
        /// <seealso cref="E050_MstKenTankaMeisaiInf.GetMstKenTankaList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKenTankaMeisaiInf> GetMstKenTankaList(int? sedai_No);

        /// <summary>
        /// 品目科目細目(ツリー)情報取得メソッド
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">品目科目細目情報受渡しクラス</param>
        /// <returns>品目科目細目(ツリー)情報</returns>
        /// <seealso cref="E050_MstKenTankaMeisaiInf.GetShuKaSaimokuTree"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey);

        /// <summary>
        /// 件名単価明細マスタ書込み処理取得メソッド
        /// </summary>
        /// <param name="mstKenTankaMeisaiInf">設定画面から取得した件名単価明細マスタ情報</param>
        /// <seealso cref="E050_MstKenTankaMeisaiInf.WriteMstMainteKenTanka"/>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteMstMainteKenTanka(IEnumerable<UdtMstKenTankaMeisaiInf> mstKenTankaMeisaiInf);
        
    }
}
