using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    // メモ: インターフェイス名 "IK0E0_MstYotosekoBugakari" は、コードと構成ファイルの両方で "K0E0_MstYotosekoBugakari" に変更できます。
    [ServiceContract]
    public interface IK0E0_MstYotosekoBugakari
    {
        #region GetMstYotosekoBugakariList
        /// <summary>
        /// 用途設工仮設事務負担（MST_YOTOSEKO_BUGAKARI）が利用する
        /// 設計件数と、用途設工仮設事務負担のリストを取得する
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMstYotosekoBugakari> GetMstYotosekoBugakariList(int? sedai_No);
        #endregion

        #region GetMstMeishoTekiyoTree
        /// <summary>
        /// 概算書用全名称摘要ツリーの情報を取得する
        /// </summary>
        /// <param name="mstMeishoTekiyoKey"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey);
        #endregion

        #region WriteMstYotosekoBugakari
        /// <summary>
        /// 用途設工仮設事務負担（MST_YOTOSEKO_BUGAKARI）の登録、更新、削除を行う
        /// </summary>
        /// <param name="mstYotosekoBugakari"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMstYotosekoBugakari(IEnumerable<UdtMstYotosekoBugakari> mstYotosekoBugakari);
        #endregion
    }
}
