using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    // メモ: インターフェイス名 "IK0E0_MstSizeTankaB" は、コードと構成ファイルの両方で "K0E0_MstSizeTankaB" に変更できます。
    [ServiceContract]
    public interface IK0E0_MstSizeTankaB
    {
        #region GetMstSizeTankaBList
        /// <summary>
        /// サイズ単価（MST_SIZE_TANKA_B）が利用する
        /// 部件件数と、サイズ単価のリストを取得する
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSizeTankaB> GetMstSizeTankaBList(int? buken_No);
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

        #region WriteMstSizeTankaB
        /// <summary>
        /// サイズ単価（MST_SIZE_TANKA_B）の登録、更新、削除を行う
        /// </summary>
        /// <param name="mstSizeTankaB"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMstSizeTankaB(IEnumerable<UdtMstSizeTankaB> mstSizeTankaB);
        #endregion
    }
}
