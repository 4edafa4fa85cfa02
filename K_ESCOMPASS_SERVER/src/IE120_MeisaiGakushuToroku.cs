using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 明細学習登録サービスインターフェース
    /// </summary>
    [ServiceContract]
    public interface IE120_MeisaiGakushuToroku
    {
        /// <summary>
        /// 学習用会社コード取得メソッド
        /// </summary>
        /// <param name="shitenCd">拠点コード</param>
        /// <returns>学習用会社情報</returns>
        /// <seealso cref="E120_MeisaiGakushuToroku.GetMeisaiGakushuKaishaList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiGakushuKaishaRet> GetMeisaiGakushuKaishaList(string shitenCd);

        /// <summary>
        /// 明細学習登録情報取得メソッド
        /// </summary>
        /// <param name="meisaiPrm">明細学習登録情報取得パラメータ</param>
        /// <returns>明細学習登録情報</returns>
        /// <seealso cref="E120_MeisaiGakushuToroku.GetMeisaiGakushuTorokuList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiGakushuToroku> GetMeisaiGakushuTorokuList(WsWriteMeisaiGakushu meisaiPrm);

        /// <summary>
        /// 明細学習登録情報更新メソッド
        /// </summary>
        /// <param name="torokuInf">明細学習登録更新パラメータ</param>
        /// <seealso cref="E120_MeisaiGakushuToroku.SetMeisaiGakushu"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SetMeisaiGakushu(WsWriteMeisaiGakushu torokuInf);

        /// <summary>
        /// 学習用会社情報書込みメソッド
        /// </summary>
        /// <param name="prm">学習用会社情報パラメータ</param>
        /// <returns>エラー情報 0:正常</returns>
        /// <seealso cref="E120_MeisaiGakushuToroku.SetGakushuKaisha"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        int? SetGakushuKaisha(UdtMstMeisaiGakushuKaisha prm);

        /// <summary>
        /// 文字認識再申請処理メソッド
        /// </summary>
        /// <param name="ws">文字認識再申請パラメータ</param>
        /// <returns>工事名情報</returns>
        /// <seealso cref="E120_MeisaiGakushuToroku.SetApplyCharRecog"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiInf> SetApplyCharRecog(WsCharRecocReapplication ws);
    }
}
