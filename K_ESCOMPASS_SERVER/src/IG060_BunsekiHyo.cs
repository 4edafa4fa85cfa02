/*
 * Declares analysis-table operations over HTTP POST, grouped around two row types. UdtBunsekihyo
 * rows come from GetBunsekiHyo or ReadBunsekihyo and go back through readBunsekihyoMeisai,
 * writeBunsekihyo and updateGassan; the last two return a bool. UdtBunsekihyoKaishaInf rows come
 * from ReadBunsekiHyoKaisyaInf and go back through setKaishaDisp, which returns a bool, and
 * writeBunsekiHyoKaisyaInf, which returns nothing. GetKyoryokuGaisyaHikaku and
 * GetGenkaShukeiCdRange both return UdtKaishaHikakuhyo rows, but each takes a different key.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Single keys are int? in ReadBunsekiHikaku, ReadBunsekiHyoKaisyaInf and ReadBunsekihyo but
    /// long? in GetGenkaShukeiCdRange, so a caller must send a value within the declared type.
    /// Operation names mix lowercase and uppercase first letters. Each name is its default address
    /// segment, so names must be kept exactly as spelled.
    /// </summary>
    [ServiceContract]
    public interface IG060_BunsekiHyo
    {
        /// <summary>
        /// 分析表情報取得
        /// </summary>
        /// <param name="keyInfo">案件No、件名No、見積工事区分、見積者区分</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekihyo> GetBunsekiHyo(WsMeisaiDetailYukoListKey keyInfo);

        /// <summary>
        /// 分析表明細読み込み
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMeisaiAll> readBunsekihyoMeisai(IEnumerable<UdtBunsekihyo> prm);

        /// <summary>
        /// 分析表会社情報可視化
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool setKaishaDisp(IEnumerable<UdtBunsekihyoKaishaInf> kaisha);

        /// <summary>
        /// 分析表情報取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiHikakuhyo> ReadBunsekiHikaku(int? keyInfo);

        /// <summary>
        /// 分析表会社情報取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekihyoKaishaInf> ReadBunsekiHyoKaisyaInf(int? keyInfo);

        /// <summary>
        /// 分析表取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekihyo> ReadBunsekihyo(int? keyInfo);

        /// <summary>
        /// 分析表会社情報書込み
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void writeBunsekiHyoKaisyaInf(IEnumerable<UdtBunsekihyoKaishaInf> kaisyainf);

        /// <summary>
        /// インポート分析表書込み
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool writeBunsekihyo(IEnumerable<UdtBunsekihyo> importBunsekiList);

        /// <summary>
        /// 分析表合算更新
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool updateGassan(IEnumerable<UdtBunsekihyo> importBunsekiList);

        /// <summary>
        /// 協力会社比較表取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKaishaHikakuhyo> GetKyoryokuGaisyaHikaku(WsKamokubetsuMeisaiListPrm keyInfo);

        /// <summary>
        /// 原価集計コード範囲取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKaishaHikakuhyo> GetGenkaShukeiCdRange(long? bukenNo);

    }
}
