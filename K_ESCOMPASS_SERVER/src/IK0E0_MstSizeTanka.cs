using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    // メモ: インターフェイス名 "IK0E0_MstSizeTanka" は、コードと構成ファイルの両方で "K0E0_MstSizeTanka" に変更できます。
    [ServiceContract]
    public interface IK0E0_MstSizeTanka
    {
        #region GetMstSizeTankaList
        /// <summary>
        /// サイズ単価（MST_SIZE_TANKA）が利用する
        /// 設計件数と、サイズ単価のリストを取得する
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns>設計件数、サイズ単価のリスト</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSizeTanka> GetMstSizeTankaList(int? sedai_No);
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

        #region WriteMstSizeTanka
        /// <summary>
        /// サイズ単価（MST_SIZE_TANKA）の登録、更新、削除を行う
        /// </summary>
        /// <param name="mstSizeTanka"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMstSizeTanka(IEnumerable<UdtMstSizeTanka> mstSizeTanka);
        #endregion
    }
}
