/*
 * Builds an encrypted project export package and sets and releases the locks around it. The two
 * lock methods key entries only by BUKEN_NO through toKeys; ExportProjectBuken itself takes no
 * lock. ExportProjectBuken writes XML files into a fresh temporary directory, mostly through read,
 * which with check turns any non-NORMAL procedure result into an exception. So one failed read
 * aborts the whole export to an ERROR status with a null stream, and the temporary directory is
 * removed in every case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER.Properties;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C061:物件エクスポートサービス
    /// The package is what C062_ProjectBukenImport reads: exportDir/{UdtIOProjectBukenInf.xml, UdtProjectInf.xml,
    /// dataDir.zip (one &lt;Type&gt;&lt;BUKEN_NO&gt;.xml a file)}, zipped, then encrypted.
    /// </summary>
    public class C061_ProjectBukenExport : KServiceBase, IC061_ProjectBukenExport
    {
        /// <summary>
        /// エクスポート対象物件の排他ロック
        /// </summary>
        /// <param name="oya">対象物件リスト</param>
        /// <returns>排他エラー情報</returns>
        public IEnumerable<UdtUchiwakeHaitaRet> SetBukenCollectionHaita(IEnumerable<UdtIOProjectBukenInf_List> oya)
        {
            // The lock-error rows; they are returned even when the status is ERROR, so the caller
            // checks the status header first.
            IEnumerable<UdtUchiwakeHaitaRet> ret;

            using (var dba = this.getDataBaseAccess(typeof(WriteKaisoHaitaLock).Name))
            {
                // パラメタ設定
                dba.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, toKeys(oya).List2DataTable());
                // This lock call gives no panel count and no previous uchiwake number; both are
                // sent as nulls.
                dba.SetParam("PANEL_COUNT", SqlDbType.Int, null);
                dba.SetParam("OLD_UCHIWAKE_NO", SqlDbType.BigInt, null);

                // 実行
                ret = dba.ExecProcedure<UdtUchiwakeHaitaRet>();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(C061_SET_BUKEN_COLLECTION_HAITA.NORMAL);
                else
                    this.setStatus(C061_SET_BUKEN_COLLECTION_HAITA.ERROR);
            }
            return this.returnResponse(ret);
        }

        /// <summary>
        /// 物件エクスポート
        /// </summary>
        /// <param name="parameter">エクスポート対象物件</param>
        /// <returns>暗号化したエクスポートファイル（失敗した場合null）</returns>
        public Stream ExportProjectBuken(WsProjectBukenExport parameter)
        {
            // Declared outside the try so the finally block can remove whatever was created even
            // when a later step fails.
            DirectoryInfo tempDirectory = null;
            try
            {
                tempDirectory = FileUtility.CreateTempDirectory();
                DirectoryInfo exportDirectory = new DirectoryInfo(Path.Combine(tempDirectory.FullName, "exportDir"));
                DirectoryInfo dataDirectory = new DirectoryInfo(Path.Combine(exportDirectory.FullName, "dataDir"));
                // DirectoryInfo.Create also makes the missing exportDir parent, so this one call
                // builds tempDir/exportDir/dataDir.
                dataDirectory.Create();

                // 物件リスト・案件情報
                var bukenList = this.read<UdtIOProjectBukenInf_List>(typeof(ReadProjectBukenPrmList).Name, parameter.ExportList);
                // The entry list read from the database, not parameter.ExportList, decides which
                // per-entry files are written below; rows without BUKEN_NO get none.
                DataObjectUtility.SaveXmlFile(exportDirectory.FullName, "UdtIOProjectBukenInf", bukenList);
                using (var dba = this.getDataBaseAccess(typeof(ReadProjectInf).Name))
                {
                    // Only the first requested entry's PROJECT_NO is used, so entries from other
                    // projects get no project info in the package; an empty ExportList makes First
                    // throw, which the catch turns into ERROR.
                    dba.SetParam("PROJECT_NO", SqlDbType.Int, parameter.ExportList.First().PROJECT_NO);
                    dba.SetParam("OPTION_CD", SqlDbType.Int, parameter.OptionCode);
                    DataObjectUtility.SaveXmlFile(exportDirectory.FullName, "UdtProjectInf", dba.ExecProcedure<UdtProjectInf>());
                    // check runs after SaveXmlFile, so the file is already written when a failing
                    // return value throws; the finally block removes it with the rest.
                    check(dba.ReturnValue);
                }

                // 物件ごとのファイル
                foreach (var buken in bukenList.Where(item => item.BUKEN_NO.HasValue))
                {
                    // A one-row condition table, so each procedure returns this entry's data alone
                    // and files stay one per entry.
                    var joken = new UdtIOProjectBukenInf[] { buken };
                    // Suffix of every file name for this entry; BUKEN_NO 123, for example, gives
                    // dataDir/UdtUchiwakeInf123.xml.
                    string no = buken.BUKEN_NO.ToString();
                    string dir = dataDirectory.FullName;
                    DataObjectUtility.SaveXmlFile(dir, "UdtUchiwakeInf" + no, this.read<UdtUchiwakeInf>(typeof(ExportUchiwakeInf).Name, joken));
                    // Opened directly rather than through read because this procedure also takes
                    // MODE_KBN from the request.
                    using (var dba = this.getDataBaseAccess(typeof(ExportUchiwakeDetail).Name))
                    {
                        dba.SetParam("UdtIOProjectBukenInf", SqlDbType.Structured, joken.List2DataTable());
                        dba.SetParam("MODE_KBN", SqlDbType.Int, parameter.ModeKbn);
                        DataObjectUtility.SaveXmlFile(dir, "UdtUchiwakeDetail" + no, dba.ExecProcedure<UdtUchiwakeDetail>());
                        check(dba.ReturnValue);
                    }
                    DataObjectUtility.SaveXmlFile(dir, "UdtUchiwakeTekiyo" + no, this.read<UdtUchiwakeTekiyo>(typeof(ExportUchiwakeTekiyo).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtMeisaiFuzokuDetail" + no, this.read<UdtMeisaiFuzokuDetail>(typeof(ExportMeisaiFuzokuDetail).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtOneClickLCASetting" + no, this.read<UdtOneClickLCASetting>(typeof(ExportMeisaiLca).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtMstTou" + no, this.read<UdtMstTou>(typeof(ExportMstTou).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtProjectDALRIVOInf" + no, this.read<UdtProjectDALRIVOInf>(typeof(ExportProjectDALRIVOInf).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtMstTeiKakeritsuB" + no, this.read<UdtMstTeiKakeritsuB>(typeof(ExportTeiKakeritsu).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtShokeihiShosai" + no, this.read<UdtShokeihiShosai>(typeof(ExportShokeihiShosai).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtIOSimulationGenkashukeiT" + no, this.read<UdtIOSimulationGenkashukeiT>(typeof(ExportSetsubiGenkaShukei).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtSetsubiSimulationInf" + no, this.read<UdtSetsubiSimulationInf>(typeof(ExportSetsubiSimulation).Name, joken));
                    // Both group simulation file names differ from their row type: they hold
                    // UdtGroupSimulationPrm rows, so a reader of the package goes by these names,
                    // not by the type.
                    DataObjectUtility.SaveXmlFile(dir, "UdtBukenGroupSimulation" + no, this.read<UdtGroupSimulationPrm>(typeof(ExportBukenGroupSimulation).Name, joken));
                    DataObjectUtility.SaveXmlFile(dir, "UdtUchiwakeGroupSimulation" + no, this.read<UdtGroupSimulationPrm>(typeof(ExportUchiwakeGroupSimulation).Name, joken));
                    using (var dba = this.getDataBaseAccess(typeof(ExportVersionNo).Name))
                    {
                        // Keyed by a UdtKeyNoPrm table with SERCHKEY_NO set to this BUKEN_NO
                        // instead of the entry table, so it can't go through read; the
                        // UdtVersionNo file holds UdtKeyNoPrm rows.
                        dba.SetParam("UdtKeyNoPrm", SqlDbType.Structured, new UdtKeyNoPrm[] { new UdtKeyNoPrm { SERCHKEY_NO = buken.BUKEN_NO } }.List2DataTable());
                        DataObjectUtility.SaveXmlFile(dir, "UdtVersionNo" + no, dba.ExecProcedure<UdtKeyNoPrm>());
                        check(dba.ReturnValue);
                    }
                }

                // ZIP圧縮（dataDir → dataDir.zip、exportDir → exportDir.zip）、暗号化
                ZipFile.CreateFromDirectory(dataDirectory.FullName, dataDirectory.FullName + ".zip");
                // The loose files are removed after zipping, so exportDir ends up holding only
                // UdtIOProjectBukenInf.xml, UdtProjectInf.xml and dataDir.zip.
                dataDirectory.Delete(true);
                // The zip lands beside exportDir in the temporary directory, not inside it, so it
                // is not part of the folder being zipped.
                FileInfo zipFile = new FileInfo(exportDirectory.FullName + ".zip");
                ZipFile.CreateFromDirectory(exportDirectory.FullName, zipFile.FullName);
                FileInfo expFile = new FileInfo(exportDirectory.FullName + ".exp");
                // A false return from EncryptFile ends the export like an exception does: ERROR
                // and a null stream.
                if (!FileUtility.EncryptFile(zipFile, expFile, Settings.Default.ENCODE_DATA_BLOCK_SIZE))
                {
                    this.setStatus(C061_EXPORT_PROJECT_BUKEN.ERROR);
                    return this.returnResponse((Stream)null);
                }

                this.setStatus(C061_EXPORT_PROJECT_BUKEN.NORMAL);
                // The whole encrypted file is read into memory here, before the finally block
                // deletes the temporary directory; a stream on the file itself would point into a
                // directory that is about to be removed.
                return this.returnResponse<Stream>(new MemoryStream(File.ReadAllBytes(expFile.FullName)));
            }
            catch
            {
                // 手続き・ファイル・圧縮のいずれの失敗もERROR
                this.setStatus(C061_EXPORT_PROJECT_BUKEN.ERROR);
                // Procedure, file, zip and encryption failures all end here alike; the exception
                // itself is not passed on.
                return this.returnResponse((Stream)null);
            }
            finally
            {
                //一時ファイル削除
                if (tempDirectory != null && tempDirectory.Exists)
                {
                    // A failed delete is swallowed so a cleanup problem never replaces the result
                    // already decided above.
                    try
                    {
                        tempDirectory.Delete(true);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// エクスポート対象物件の排他解除
        /// </summary>
        /// <param name="oya">対象物件リスト</param>
        public void DelBukenCollectionHaita(IEnumerable<UdtIOProjectBukenInf> oya)
        {
            // Releases the locks by the same BUKEN_NO-only keys that SetBukenCollectionHaita used.
            using (var dba = this.getDataBaseAccess(typeof(WriteKaisoHaitaUnLock).Name))
            {
                // パラメタ設定
                dba.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, toKeys(oya).List2DataTable());

                // 実行
                dba.ExecProcedure();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(C061_DEL_BUKEN_COLLECTION_HAITA.NORMAL);
                else
                    this.setStatus(C061_DEL_BUKEN_COLLECTION_HAITA.ERROR);
            }
            this.returnResponse();
        }

        /// <summary>
        /// 物件リストを排他キー（物件№）にする
        /// </summary>
        private static IEnumerable<UdtKeyBukenUchiwakePrm> toKeys(IEnumerable<UdtIOProjectBukenInf> oya)
        {
            // ToList builds the keys once; for example, entries with BUKEN_NO 10 and 12 give two
            // key rows with only BUKEN_NO set, and an entry without BUKEN_NO gives a row with a
            // null number.
            return oya.Select(item => new UdtKeyBukenUchiwakePrm { BUKEN_NO = item.BUKEN_NO }).ToList();
        }

        /// <summary>
        /// 抽出条件を表型パラメタで渡してプロシージャを実行し、行を返す（正常終了以外は例外）
        /// </summary>
        private IEnumerable<T> read<T>(string procedureName, IEnumerable<UdtIOProjectBukenInf> joken)
        {
            // UPDATE_PG is fixed to ExportProjectBuken rather than "read", the name
            // CallerMemberName would otherwise give.
            using (var dba = this.getDataBaseAccess(procedureName, nameof(ExportProjectBuken)))
            {
                dba.SetParam("UdtIOProjectBukenInf", SqlDbType.Structured, joken.List2DataTable());
                var rows = dba.ExecProcedure<T>();
                // Throws on a non-NORMAL result before the rows are handed back, so no file is
                // written for a failed read.
                check(dba.ReturnValue);
                return rows;
            }
        }

        /// <summary>
        /// 正常終了以外は例外（ExportProjectBukenのcatchでERROR）
        /// </summary>
        private static void check(SqlServerConstant.RETURN_VALUE returnValue)
        {
            if (returnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
            {
                // The message carries the return value's name; the client never sees it, only the
                // ERROR status set in the catch.
                throw new InvalidOperationException("procedure failed: " + returnValue);
            }
        }
    }
}
