using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 下合見積書を提供する機能を定義
    /// </summary>
    [ServiceContract]
    public interface IH070_ShitaMitsumoriFileTeikyo
    {
        /// <summary>
        /// 下見積明細書情報取得
        /// </summary>
        /// <param name="shitaMitumoriTeikyoInf">見積書・下見積書情報パラメータ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOShitaMitsumori> ReadShitaMitsumori(VmShitaMitumoriFileSearchInf shitaMitumoriTeikyoInf);

        /// <summary>
        /// 下見積取込－確認情報を取得する
        /// </summary>
        /// <param name="shitaMitumoriTeikyoInf">下見積ファイル提供機能のパラメータ</param>
        /// <returns>下見積明細書情報リスト</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOKamokubetsuShitaMitsumori> ReadKamokubetsuShitaMitsumori(VmShitaMitumoriFileSearchInf shitaMitumoriTeikyoInf);

        /// <summary>
        /// 内訳差替フラグを取得する
        /// </summary>
        /// <param name="request">内訳生成パラメータ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRet> MergeKaiHantei(WsMitsumoriTree request);

        /// <summary>
        /// 内訳を更新する
        /// </summary>
        /// <param name="request">内訳生成パラメータ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateUchiwake(WsMitsumoriTree request);
    }
}
