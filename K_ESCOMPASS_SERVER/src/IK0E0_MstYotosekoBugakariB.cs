/*
 * Declares the WCF contract for MST_YOTOSEKO_BUGAKARI_B. The list read takes a nullable buken
 * number, and the write accepts a batch of the same UdtMstYotosekoBugakariB type, so rows that
 * were read can be edited and sent back in one call. The tree read takes its own
 * WsMstMeishoTekiyoKey and shares no types with the other two operations.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Every operation is marked WebInvoke POST, so under a web HTTP binding the reads also send
    /// their arguments in the request body.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstYotosekoBugakariB
    {
        #region GetMstYotosekoBugakariBList
        /// <summary>
        /// 用途設工仮設事務負担（MST_YOTOSEKO_BUGAKARI_B）が利用する
        /// 部件件数と、用途設工仮設事務負担のリストを取得する
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMstYotosekoBugakariB> GetMstYotosekoBugakariBList(int? buken_No);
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

        #region WriteMstYotosekoBugakariB
        /// <summary>
        /// 用途設工仮設事務負担（MST_YOTOSEKO_BUGAKARI_B）の登録、更新、削除を行う
        /// </summary>
        /// <param name="mstYotosekoBugakariB"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMstYotosekoBugakariB(IEnumerable<UdtMstYotosekoBugakariB> mstYotosekoBugakariB);
        #endregion
    }
}
