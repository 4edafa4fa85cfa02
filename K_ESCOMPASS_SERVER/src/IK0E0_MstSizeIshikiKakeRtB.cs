using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    // メモ: インターフェイス名 "IK0E0_MstSizeIshikiKakeRtB" は、コードと構成ファイルの両方で "K0E0_MstSizeIshikiKakeRtB" に変更できます。
    [ServiceContract]
    public interface IK0E0_MstSizeIshikiKakeRtB
    {
        #region GetMstSizeIshikiKakeRtBList
        /// <summary>
        /// サイズ意匠掛け売上調整（MST_SIZE_ISHIKI_KAKE_RT_B）が利用する
        /// 部件件数と、サイズ意匠掛け売上調整のリストを取得する
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSizeIshikiKakeRtB> GetMstSizeIshikiKakeRtBList(int? buken_No);
        #endregion

        #region GetMstMeishoTekiyoTree
        /// <summary>
        /// 引数で渡された条件に基づき、概算書用全名称摘要ツリーの情報を取得する
        /// </summary>
        /// <param name="mstMeishoTekiyoKey"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion

        #region WriteMstSizeIshikiKakeRtB
        /// <summary>
        /// サイズ意匠掛け売上調整（MST_SIZE_ISHIKI_KAKE_RT_B）の登録、更新、削除を行う
        /// </summary>
        /// <param name="mstSizeIshikiKakeRtB"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMstSizeIshikiKakeRtB(IEnumerable<UdtMstSizeIshikiKakeRtB> mstSizeIshikiKakeRtB);
        #endregion
    }
}
