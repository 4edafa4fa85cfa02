/*
 * Declares the contract for display and print column patterns set per screen or report. Both reads
 * take the same WsDispColPatternPrm. GetColPattern returns the pattern rows, while
 * GetColPatternInf returns a WsDispColPatternInf, which every write accepts. A client can
 * therefore fetch that object, change it and pass it to any of the three writes.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The three writes share one argument type, so updating, importing the common pattern or
    /// resetting to the standard pattern is chosen only by which operation is called.
    /// </summary>
    [ServiceContract]
    public interface IX030_DispColPattern
    {
        #region GetColPattern
        /// <summary>
        /// 画面、帳票毎に設定された表示/印字パターンを取得する
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtIOColumnPattern> GetColPattern(WsDispColPatternPrm prm);
        #endregion

        #region GetColPatternInf
        /// <summary>
        /// 画面、帳票毎に設定された表示/印字パターンに紐付く情報を取得する
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsDispColPatternInf GetColPatternInf(WsDispColPatternPrm prm);
        #endregion

        #region UpdateColPattern
        /// <summary>
        /// パターン情報を更新する
        /// </summary>
        /// <param name="inf"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateColPattern(WsDispColPatternInf inf);
        #endregion

        #region ImportColPattern
        /// <summary>
        /// 共通パターンを取り込む
        /// </summary>
        /// <param name="inf"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void ImportColPattern(WsDispColPatternInf inf);
        #endregion

        #region ResetColPattern
        /// <summary>
        /// 標準パターンにリセットする
        /// </summary>
        /// <param name="inf"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void ResetColPattern(WsDispColPatternInf inf);
        #endregion
    }
}
