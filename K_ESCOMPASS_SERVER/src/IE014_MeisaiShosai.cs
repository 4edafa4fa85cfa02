using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 明細書情報サービスインターフェース
    /// </summary>
    [ServiceContract]
    public interface IE014_MeisaiShosai
    {
        /// <summary>
        /// 明細【外部明細】情報取得メソッド
        /// </summary>
        /// <param name="uchiwakeInfo">対象邸の内訳件数</param>
        /// <returns>明細情報</returns>
        /// <seealso cref="E014_MeisaiShosai.GetGaibuMeisai"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadGaibuMeisaiDetailListRet> GetGaibuMeisai(UdtIOMeisaiInf uchiwakeInfo);

        /// <summary>
        /// 明細【経費】情報取得メソッド
        /// </summary>
        /// <param name="meisaiInfo">対象邸の内訳件数</param>
        /// <returns>明細情報</returns>
        /// <seealso cref="E014_MeisaiShosai.GetKohiShosai"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOKohiDetail> GetKohiShosai(WsMeisaiSelect meisaiInfo);

        /// <summary>
        /// 明細【移植語記事項】情報取得メソッド
        /// </summary>
        /// <param name="meisaiInfo">対象邸の内訳件数</param>
        /// <returns>明細情報</returns>
        /// <seealso cref="E014_MeisaiShosai.GetIshikiShosai"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOIshikiDetail> GetIshikiShosai(WsMeisaiSelect meisaiInfo);
        
        /// <summary>
        /// 経費詳細初期データ取得メソッド
        /// </summary>
        /// <param name="prmList">経費詳細初期データPRM</param>
        /// <returns>経費詳細情報リスト</returns>
        /// <seealso cref="E014_MeisaiShosai.GetKohiShosaiInitialList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOKohiDetail> GetKohiShosaiInitialList(IEnumerable<UdtKohiDetailInitialPrm> prmList);
    }
}
