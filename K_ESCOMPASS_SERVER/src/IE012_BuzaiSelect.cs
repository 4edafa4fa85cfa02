using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 部材選択タブサービスインターフェース
    /// </summary>
    [ServiceContract]
    public interface IE012_BuzaiSelect
    {
        /// <summary>
        /// 部材ツリー情報取得メソッド
        /// </summary>
        /// <seealso cref="E012_BuzaiSelect.GetBuzaiTree"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadBuzaiTreeRet> GetBuzaiTree();

        /// <summary>
        /// 部材リスト情報取得メソッド
        /// </summary>
        /// <param name="meisaiInf">内訳明細情報</param>
        /// <seealso cref="E012_BuzaiSelect.GetBuzaiList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadBuzaiListRet> GetBuzaiList(UdtIOMeisaiInf meisaiInf);

        /// <summary>
        /// 一式詳細リスト情報取得メソッド
        /// </summary>
        /// <param name="meisaiInf">内訳明細情報</param>
        /// <seealso cref="E012_BuzaiSelect.GetIsshikiUwagakiList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadIsshikiUwagakiListRet> GetIsshikiUwagakiList(UdtIOMeisaiInf meisaiInf);

        /// <summary>
        /// 邸掛率登録メソッド
        /// </summary>
        /// <param name="udtTeiKakeBInfo">邸掛率明細登録情報</param>
        /// <seealso cref="E012_BuzaiSelect.UpdateTeiKakeritsuB"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateTeiKakeritsuB(IEnumerable<UdtUpdateTeiKakeritsu> udtTeiKakeBInfo);
    
        /// <summary>
        /// 部材選択用部材分類による部材リスト情報取得メソッド
        /// </summary>
        /// <param name="bzKaiso">内訳情報</param>
        /// <seealso cref="E012_BuzaiSelect.GetBuzaiListMeishoTekiyoCd"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadBuzaiListRet> GetBuzaiListMeishoTekiyoCd(IEnumerable<UdtReadBuzaiTreeRet> bzKaiso);
    }
}
