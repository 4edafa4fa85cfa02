/*
 * Declares the data import contract. Twelve Write*Data operations share WsImportData as the
 * request type and long? as the result type, so their signatures differ only in name, and a caller
 * must handle a null result. FlushImportData, ReCalc and WriteFileImportData return nothing and
 * report failure only through a fault. The remaining reads return lists keyed by an int?, a string
 * or a WsDataImportBukenNoSedaiKanriNo.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface ID000_DataImport
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteCinetV1Data(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteCinetV2Data(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteRibcData(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteBcsData(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteExcelData(WsImportData data);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteCompassData(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteMitsumorikunData(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteCp3ExcelData(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteReuptakeExcelData(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteSetsubiExcelData(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteNesteemCsvData(WsImportData data);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        long? WriteSetsubiIfcData(WsImportData data);

        /// <summary>
        /// Takes its own WsImportDataFlush type rather than WsImportData, and returns nothing.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void FlushImportData(WsImportDataFlush parameter);

        /// <summary>
        /// bukenNo is int?, so a request may carry null, and the call returns nothing.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ReCalc(int? bukenNo);

        /// <summary>
        /// Takes the same WsImportData as the Write*Data operations above, but returns void instead
        /// of long?.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteFileImportData(WsImportData importData);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiGakushuKaishaRet> GetMeisaiGakushuList(string shitenCd);

        /// <summary>
        /// GetKamokuList, GetSaimokuList, GetSearchKamokuList, GetSearchSaimokuList and
        /// GetShumokuList all take a WsDataImportBukenNoSedaiKanriNo, so one request object can be
        /// reused across them.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadKamokuListRet> GetKamokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadSaimokuListRet> GetSaimokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadYotoListRet> GetYotoList(int? bukenNo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKamokuKensakuRet> GetSearchKamokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtSaimokuKensakuRet> GetSearchSaimokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadShumokuListRet> GetShumokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo);

        /// <summary>
        /// The parameter is named bukenNoInfo but is a plain int?, not the
        /// WsDataImportBukenNoSedaiKanriNo that the reads above use.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeMeisaiGyoIdNo> GetUchiwakeMeisaiGyoIdNo(int? bukenNoInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtSedaiRet> GetSedaiList(int? masterKbn);
    }
}
