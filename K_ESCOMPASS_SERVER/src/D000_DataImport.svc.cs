/*
 * Runs data import operations and lookup reads as service entry points. WriteSetsubiIfcData shares
 * instance fields with helpers this method calls: the import settings, the check list, the binary
 * formatter, the deserialized detail collection, seiriNo and the data and temporary directories.
 * Its order is fixed: common import, then reading Meisai.bin from the data directory, then
 * deleting the temporary directory, then sending the detail rows. WriteFileImportData sends the
 * import tables to one stored procedure as table-valued parameters and can trigger a recalculation
 * afterwards. The Get methods each call one read procedure, turn its return value into a SUCCESS
 * or ERROR status and pass the rows through returnResponse.
 */
using System.Collections.Generic;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.IO.Compression;
using System.IO;
using K_BH_COMMON_LIB.DataObject.WebService;
using System.Runtime.Serialization.Formatters.Binary;

namespace K_ESCOMPASS_SERVER
{
    public partial class D000_DataImport : Base.KServiceBase, ID000_DataImport
    {
        #region メソッド

        /// <summary>
        /// 設備IFCデータ取込
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public long? WriteSetsubiIfcData(WsImportData data)
        {
            // The settings and check list are stored on the instance before doImportCommon runs,
            // so anything called later in this request reads these values rather than taking them
            // as arguments.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };
            try
            {
                // A false result stops the import before Meisai.bin is opened. Returning from
                // inside the try block still runs the finally block, so the temporary directory is
                // removed on this path too.
                if (!doImportCommon(data))
                {
                    this.setStatusNg();
                    // The response carries whatever value the seiriNo field holds at this point,
                    // even on failure.
                    return returnResponse(seiriNo);
                }

                // dataDirectory is not set in this method, so it must already point at the
                // unpacked import data when doImportCommon returns true.
                var meisaiPath = Path.Combine(dataDirectory.FullName, "Meisai.bin");
                using (var stream = File.OpenRead(meisaiPath))
                {
                    // The as cast yields null rather than throwing when the deserialized object is
                    // not an IEnumerable of DObjSetsubiIfcFileWork, so the field can be null after
                    // this line.
                    this.setsubiIfcMeisaiCollection = formatter.Deserialize(stream) as IEnumerable<DObjSetsubiIfcFileWork>;
                }
            }
            finally
            {
                // This runs whether the try block returns, completes or throws. The recursive
                // delete removes everything under the temporary directory, and the empty catch
                // means a failed delete never replaces the outcome of the import.
                try { tempDirectory.Delete(true); }
                catch { }
            }

            // This step runs only after the finally block, when the temporary directory has
            // already been deleted. An exception thrown earlier in the try block leaves this
            // method before this point, with no status set here.
            if (!sendMeisaiDataSetsubiIfc(data.BukenSetei.TEKIYO_KAISHI_KBN))
            {
                setStatusNg();
                return returnResponse(seiriNo);
            }

            // The success status is set only when both the common import and the detail send
            // returned true.
            setStatus(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.IMPORT_SUCCESS);
            return returnResponse(seiriNo);
        }

        /// <summary>
        /// インポートデータをフラッシュする
        /// </summary>
        /// <param name="parameter"></param>
        public void FlushImportData(WsImportDataFlush parameter)
        {
            // seiriNo is copied from the request before flush runs. Instances used for
            // FlushImportData do not go through WriteSetsubiIfcData, so this is where the field
            // gets its value.
            this.seiriNo = parameter.SeiriNo;

            // ModeKbn is passed as given. A false result records the NG status and leaves without
            // setting the success status.
            if (!flush(parameter.ModeKbn))
            {
                setStatusNg();
                return;
            }

            setStatus(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.IMPORT_SUCCESS);
            returnResponse();
        }

        /// <summary>
        /// 再計算処理
        /// </summary>
        /// <param name="bukenNo"></param>
        public void ReCalc(int? bukenNo)
        {
            // This reuses the same reCalc helper that WriteFileImportData calls. Here the caller
            // supplies bukenNo directly instead of taking it from import settings.
            if (!reCalc(bukenNo))
            {
                setStatusNg();
                return;
            }

            setStatus(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.IMPORT_SUCCESS);
            returnResponse();
        }

        /// <summary>
        /// 取込処理ファイルのインポートデータをデータベースへ書出す
        /// </summary>
        /// <param name="importData">インポートデータ</param>
        public void WriteFileImportData(WsImportData importData)
        {
            // The settings are stored on the instance because the recalculation branch below reads
            // torikomiSetei.BUKEN_NO from this field.
            this.torikomiSetei = importData.TorikomiSeteiPrm;

            using (var db = getDataBaseAccess(typeof(WriteDatatorikomiKyotsu).Name))
            {
                // The single settings object is wrapped in a one-element array so that
                // List2DataTable can turn it into a one-row table for the structured parameter.
                var list = new UdtDataTorikomiSeteiPrm[] { importData.TorikomiSeteiPrm };
                db.SetParam("UdtDataTorikomiSeteiPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(list));
                db.SetParam("UdtDataTorikomiKagami", SqlDbType.Structured, DataObjectUtility.List2DataTable(importData.TorikomiKagami));
                db.SetParam("UdtDataTorikomiUchiwakeDetail", SqlDbType.Structured, DataObjectUtility.List2DataTable(importData.TorikomiUchiwakeDetail));
                db.SetParam("UdtDataTorikomiUchiwakeTekiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(importData.TorikomiUchiwakeTekiyo));
                db.SetParam("UdtDataTorikomiMeisaiDetail", SqlDbType.Structured, DataObjectUtility.List2DataTable(importData.TorikomiMeisaiDetail));
                db.SetParam("UdtDataTorikomiMeisaiTekiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(importData.TorikomiMeisaiTekiyo));
                db.SetParam("UdtNaigaiKbn", SqlDbType.Structured, DataObjectUtility.List2DataTable(importData.CompassNaigaiList));
                db.SetParam("UdtShiageKbn", SqlDbType.Structured, DataObjectUtility.List2DataTable(importData.CompassShiageList));
                // No result set is read. The outcome comes only from db.ReturnValue.
                db.ExecProcedure();

                // Only the ERROR return value counts as failure. Any other value, including ones
                // other than the normal code, takes the default branch and can end in
                // IMPORT_SUCCESS.
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.ERROR:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.ERROR_DATA);
                        break;
                    default:

                        // 再計算フラグがON且つ、再計算処理でエラーが発生した場合はエラーとする
                        if (importData.FlgReCalc)
                        {
                            // The property number comes from the stored import settings, not from
                            // the request's other tables.
                            if (!reCalc(torikomiSetei.BUKEN_NO))
                            {
                                setStatusNg();
                                // Returning here leaves the using block, so db is disposed before
                                // the method exits.
                                return;
                            }
                        }

                        // This is reached both when FlgReCalc is false and when the recalculation
                        // succeeded.
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.IMPORT_SUCCESS);

                        break;
                }
            }
            returnResponse();
        }

        /// <summary>
        /// 明細学習会社一覧リストを取得する
        /// </summary>
        /// <param name="shitenCd"></param>
        public IEnumerable<UdtMeisaiGakushuKaishaRet> GetMeisaiGakushuList(string shitenCd)
        {
            IEnumerable<UdtMeisaiGakushuKaishaRet> dataList;

            using (var db = getDataBaseAccess(typeof(ReadMeisaiGakushuKaisha).Name))
            {
                // shitenCd is sent as a Char parameter. Null or empty input is passed through
                // unchanged.
                db.SetParam("SHITEN_CD", SqlDbType.Char, shitenCd);
                // The rows are read before the return value is inspected. The return value is
                // checked only after the procedure has run.
                dataList = db.ExecProcedure<UdtMeisaiGakushuKaishaRet>();

                // Only the NOMAL return value gives SUCCESS. On any other value the status becomes
                // ERROR, but dataList is still handed to returnResponse at the end instead of
                // being discarded.
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }

        /// <summary>
        /// 仮目科目一覧リストを取得する
        /// </summary>
        /// <param name="bukenNoInfo"></param>
        public IEnumerable<UdtReadKamokuListRet> GetKamokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            IEnumerable<UdtReadKamokuListRet> dataList;

            using (var db = getDataBaseAccess(typeof(ReadKamokuListDataImport).Name))
            {
                // BUKEN_NO, SYSTEM_TYEP and SEDAI_KANRI_NO, with the same spelling, are set from
                // the same three fields by GetSaimokuList, GetSearchKamokuList,
                // GetSearchSaimokuList and GetShumokuList. A change to one parameter name would
                // need to be made in each of them.
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNoInfo.bukenNo);
                db.SetParam("SYSTEM_TYEP", SqlDbType.Int, bukenNoInfo.systemType);
                db.SetParam("SEDAI_KANRI_NO", SqlDbType.Int, bukenNoInfo.sedaiKanriNo);

                dataList = db.ExecProcedure<UdtReadKamokuListRet>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }

        /// <summary>
        /// 細目科目一覧リストを取得する
        /// </summary>
        /// <param name="bukenNoInfo"></param>
        public IEnumerable<UdtReadSaimokuListRet> GetSaimokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            IEnumerable<UdtReadSaimokuListRet> dataList;

            using (var db = getDataBaseAccess(typeof(ReadSaimokuListDataImport).Name))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNoInfo.bukenNo);
                db.SetParam("SYSTEM_TYEP", SqlDbType.Int, bukenNoInfo.systemType);
                db.SetParam("SEDAI_KANRI_NO", SqlDbType.Int, bukenNoInfo.sedaiKanriNo);

                dataList = db.ExecProcedure<UdtReadSaimokuListRet>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SAIMOKU_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SAIMOKU_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }

        /// <summary>
        /// 要登データ一覧リストを取得する
        /// </summary>
        /// <param name="bukenNo"></param>
        public IEnumerable<UdtReadYotoListRet> GetYotoList(int? bukenNo)
        {
            IEnumerable<UdtReadYotoListRet> dataList;

            using (var db = getDataBaseAccess(typeof(ReadYotoList).Name))
            {
                // SHUMOKU_CD and KAMOKU_CD are always sent as null from this method, so callers
                // cannot narrow the list by those codes here.
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                db.SetParam("SHUMOKU_CD", SqlDbType.Char, null);
                db.SetParam("KAMOKU_CD", SqlDbType.Char, null);
                dataList = db.ExecProcedure<UdtReadYotoListRet>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_YOTO_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_YOTO_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }

        /// <summary>
        /// 要登データ設定用一覧リストを取得する
        /// </summary>
        /// <param name="sedaiKanriNo"></param>
        public IEnumerable<UdtReadYotoListRet> GetNewYotoList(int? sedaiKanriNo)
        {
            IEnumerable<UdtReadYotoListRet> dataList;

            // This calls a different procedure from GetYotoList and keys on SEDAI_KANRI_NO instead
            // of BUKEN_NO. It still reports the GET_YOTO_LIST status codes, so the status does not
            // show which of the two lists was read.
            using (var db = getDataBaseAccess(typeof(ReadYotoListShinkiBuken).Name))
            {
                // The same two null codes as in GetYotoList are sent alongside the SEDAI_KANRI_NO
                // value.
                db.SetParam("SEDAI_KANRI_NO", SqlDbType.Int, sedaiKanriNo);
                db.SetParam("SHUMOKU_CD", SqlDbType.Char, null);
                db.SetParam("KAMOKU_CD", SqlDbType.Char, null);
                dataList = db.ExecProcedure<UdtReadYotoListRet>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_YOTO_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_YOTO_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }

        /// <summary>
        /// 科目検索一覧用データリストを取得する
        /// </summary>
        /// <param name="bukenNoInfo"></param>
        public IEnumerable<UdtKamokuKensakuRet> GetSearchKamokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            IEnumerable<UdtKamokuKensakuRet> dataList;

            // This follows the same three-parameter pattern as GetKamokuList but calls the search
            // procedure and reports the GET_SEARCH_KAMOKU_LIST statuses.
            using (var db = getDataBaseAccess(typeof(ReadKamokuKensakuList).Name))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNoInfo.bukenNo);
                db.SetParam("SYSTEM_TYEP", SqlDbType.Int, bukenNoInfo.systemType);
                db.SetParam("SEDAI_KANRI_NO", SqlDbType.Int, bukenNoInfo.sedaiKanriNo);

                dataList = db.ExecProcedure<UdtKamokuKensakuRet>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }

        /// <summary>
        /// 細目検索一覧用データリストを取得する
        /// </summary>
        /// <param name="bukenNoInfo"></param>
        public IEnumerable<UdtSaimokuKensakuRet> GetSearchSaimokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            IEnumerable<UdtSaimokuKensakuRet> dataList;

            // This mirrors GetSearchKamokuList with the saimoku search procedure and its own
            // status group.
            using (var db = getDataBaseAccess(typeof(ReadSaimokuKensakuList).Name))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNoInfo.bukenNo);
                db.SetParam("SYSTEM_TYEP", SqlDbType.Int, bukenNoInfo.systemType);
                db.SetParam("SEDAI_KANRI_NO", SqlDbType.Int, bukenNoInfo.sedaiKanriNo);

                dataList = db.ExecProcedure<UdtSaimokuKensakuRet>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }

        /// <summary>
        /// 修目一覧リストを取得する
        /// </summary>
        /// <param name="bukenNoInfo"></param>
        public IEnumerable<UdtReadShumokuListRet> GetShumokuList(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {

            IEnumerable<UdtReadShumokuListRet> dataList;

            // The same bukenNoInfo fields as the other list readers are sent. Only the procedure
            // and the GET_SHUMOKU_LIST status group differ.
            using (var db = getDataBaseAccess(typeof(ReadShumokuListDataImport).Name))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNoInfo.bukenNo);
                db.SetParam("SYSTEM_TYEP", SqlDbType.Int, bukenNoInfo.systemType);
                db.SetParam("SEDAI_KANRI_NO", SqlDbType.Int, bukenNoInfo.sedaiKanriNo);

                dataList = db.ExecProcedure<UdtReadShumokuListRet>();

                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SHUMOKU_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SHUMOKU_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }

        /// <summary>
        /// 内訳明細行ID№を検索する
        /// </summary>
        /// <param name="bukenNoInfo"></param>
        public IEnumerable<UdtUchiwakeMeisaiGyoIdNo> GetUchiwakeMeisaiGyoIdNo(int? bukenNoInfo)
        {
            IEnumerable<UdtUchiwakeMeisaiGyoIdNo> dataList;

            using (var db = getDataBaseAccess(typeof(ReadUchiwakeMeisaiGyoIdNo).Name))
            {
                // Despite its name, bukenNoInfo here is a plain nullable int and is sent directly
                // as BUKEN_NO.
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNoInfo);

                dataList = db.ExecProcedure<UdtUchiwakeMeisaiGyoIdNo>();

                // As in the other readers, an ERROR status does not clear dataList. Whatever
                // ExecProcedure returned is passed to returnResponse.
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NOMAL:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO.ERROR);
                        break;
                }
            }
            return returnResponse(dataList);
        }
        #endregion

    }
}
