using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// OutSolvirixCsv, OutGenka_Brinetro and OutSynomexExcel return serialized records, not file
    /// bytes, so the caller builds the file. WriteExcelTeikyo returns a list while
    /// DeleteExcelTeikyo returns nothing, so only the write sends data back.
    /// </summary>
    [ServiceContract]
    public interface IH040_ExcelFileTeikyo
    {
        /// <summary>
        /// 一覧情報取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtExcelTeikyo> GetExcelTeikyoList(bool mitsumorishoFlg);

        /// <summary>
        /// ファイルへ書込む
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtExcelSeteiNoRet> WriteExcelTeikyo(UdtExcelTeikyo excelTeikyo);

        /// <summary>
        /// 削除する
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteExcelTeikyo(UdtKeyNoPrm excelTeikyoNo);

        /// <summary>
        /// ＣＳＶ出力
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMeisaiSolvirixCsv> OutSolvirixCsv(int? buken_no);

        /// <summary>
        /// 原価管理表ＣＳＶ出力
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMeisaiBrinetro> OutGenka_Brinetro(WsOutGenkaPrmBrinetro wsOutGenkaPrmBrinetro);

        /// <summary>
        /// ＥＸＣＥＬ出力
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMeisaiSynomexExcel> OutSynomexExcel(int? buken_no);
    }
}
