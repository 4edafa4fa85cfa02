/*
 * Declares the print-settings and tree operations of a WCF service, each an HTTP POST taking at
 * most one argument. WsMitsumoriPrintSeteiData is the shared payload. GetPrintSeteiData,
 * GetUchiwakeKigoSeteiData and GetPrintSeteiDataKaiPage read it for an int? Buken key, and
 * GetPrintSeteiMstData reads it with no key. ChangeUchiwakeKigo, WritePrintSeteiData and
 * WritePrintSeteiMstData send it back. The tree operations pair the same way:
 * GetShiteiUchiwakeTree returns the UdtReadUchiwakeTreeRetShitei rows that WriteShiteiUchiwakeTree
 * accepts, so objects a client reads can be posted back without conversion.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// GetPrintSeteiData, GetUchiwakeKigoSeteiData and GetPrintSeteiDataKaiPage share one signature
    /// and differ only by name, and that name is also their default address. Their int? Buken
    /// parameter lets a caller send null in the request body. GetPrintSeteiMstData is the only
    /// operation here with no parameter at all.
    /// </summary>
    [ServiceContract]
    public interface IG010_MitsumoriShoshiki
    {
        /// <summary>
        /// 設定データを取得
        /// </summary>
        /// <param name="Buken">件名番号</param>
        /// <returns>見積書印刷の設定データ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMitsumoriPrintSeteiData GetPrintSeteiData(int? Buken);

        /// <summary>
        /// データを取得
        /// </summary>
        /// <param name="Buken">件名番号</param>
        /// <returns>見積書印刷の設定データ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMitsumoriPrintSeteiData GetUchiwakeKigoSeteiData(int? Buken);

        /// <summary>
        /// 明細内訳記号を変更
        /// </summary>
        /// <param name="prm">明細内訳記号パラメータ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ChangeUchiwakeKigo(WsMitsumoriPrintSeteiData prm);

        /// <summary>
        /// 見積書印刷の設定データを取得
        /// </summary>
        /// <param name="Buken">件名番号</param>
        /// <returns>見積書印刷の設定データ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMitsumoriPrintSeteiData GetPrintSeteiDataKaiPage(int? Buken);

        /// <summary>
        /// 見積書・下見積書・注文書印刷/見積書・下見積書作成ー内訳ツリーを作成します
        /// </summary>
        /// <param name="keyBuukenUchiwakePrm">見積書・下見積書・注文書印刷時パラメータ</param>
        /// <returns>見積書・下見積書・注文書印刷パラメータ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRet> GetBukenUchiwakeTree(UdtKeyBukenUchiwakePrm keyBuukenUchiwakePrm);

        /// <summary>
        /// 見積書・下見積書・注文書印刷/見積書・下見積書作成ー［機種選定］から、明細内訳ツリーを作成します
        /// </summary>
        /// <param name="keyBuukenUchiwakePrm">見積書・下見積書・注文書印刷時パラメータ</param>
        /// <returns>見積書・下見積書・注文書印刷パラメータ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRetShitei> GetShiteiUchiwakeTree(WsUchiwakeSelect keyBuukenUchiwakePrm);

        /// <summary>
        /// ファイルへ書込む
        /// <para>呼び出し：K-ESCOMPASS.F010_Simulation.F085_ExcelFileTeikyo.Query_Type</para>
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteShiteiUchiwakeTree(IEnumerable<UdtReadUchiwakeTreeRetShitei> excelTeikyo);

        /// <summary>
        /// 見積書印刷の設定データを書込む
        /// </summary>
        /// <param name="mitsumoriPrintSeteiData">見積書印刷の設定データ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WritePrintSeteiData(WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData);

        /// <summary>
        /// 指定見積書様式マスタから見積書印刷の設定データを取得(初期値用)
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMitsumoriPrintSeteiData GetPrintSeteiMstData();

        /// <summary>
        /// 指定見積書様式マスタの見積書印刷の設定を書込む
        /// </summary>
        /// <param name="mitsumoriPrintSeteiData">見積書印刷の設定データ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WritePrintSeteiMstData(WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData);


    }
}
