/*
 * Imports system master data from one WsSystemMstImport request into the database through two
 * service methods, writeSystemMst and writeNishiSystemMst. Each method runs a fixed series of
 * sections, and each section is switched on by a flag on the request. A section opens a
 * DataBaseAccess named after a Procedure type, sends request lists as structured parameters built
 * by DataObjectUtility.List2DataTable, executes the procedure and checks ReturnValue. All sections
 * share a local procError flag with the service status, so one failure leaves ERROR_PROCEDURE in
 * place through the later successes. writeSystemMst also fills blank BukenSetei names from the
 * database, can unpack column-pattern detail rows from a zipped XML payload, and removes duplicate
 * column-pattern rows before importing them per login ID.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Web;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using C131_SYSTEM_MST_IMPORT = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C131_SYSTEM_MST_IMPORT;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C131_SystemMstImport サービス
    /// </summary>
    public class C131_SystemMstImport : KServiceBase, IC131_SystemMstImport
    {
        /// <summary>
        /// システムマスタ情報取込
        /// </summary>
        /// <param name="sysMstImport">取込対象の情報</param>
        public void writeSystemMst(WsSystemMstImport sysMstImport)
        {
            //ステータス初期化
            this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);

            // Set once any procedure call fails, so that later successful calls keep the error status.
            bool procError = false;

            // kanriInfFlg gates five sections, run in this order: BukenSetei, print settings,
            // print templates, HasuKbn and Tani. The later sections (kagami/yoko, user,
            // uchiwakeKigo/bangoType, Excel, column patterns) have their own flags and run whether
            // or not this block does.
            if (sysMstImport.kanriInfFlg == true)
            {
                // The WriteMstBukenSetei access is opened first. The defaults read below uses a
                // second, separate access while this one stays open, and parameters are set on
                // this one only after that read is done.
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstBukenSetei).Name, "writeSystemMst"))
                {
                    // Defaults are looked up only for a non-empty list, and only its first element
                    // can be filled. Any further BukenSetei rows are sent exactly as received.
                    if (sysMstImport.iOBukenSetei != null && sysMstImport.iOBukenSetei.Any())
                    {
                        var orgBukenSetei = sysMstImport.iOBukenSetei.FirstOrDefault();
                        // Defaults are copied only when every checked field is null, empty or
                        // whitespace. If even one is filled, nothing is copied. For example, a row
                        // with KEI_NM set and every other field blank reaches the procedure with
                        // those other fields still blank.
                        if (string.IsNullOrWhiteSpace(orgBukenSetei.SHOSHOKEI_NM) &&
                            string.IsNullOrWhiteSpace(orgBukenSetei.KEI_NM) &&
                            string.IsNullOrWhiteSpace(orgBukenSetei.GOKEI_NM) &&
                            string.IsNullOrWhiteSpace(orgBukenSetei.KAIKEI_NM) &&
                            string.IsNullOrWhiteSpace(orgBukenSetei.GOKEI_NM) &&
                            string.IsNullOrWhiteSpace(orgBukenSetei.SOKEI_NM) &&
                            string.IsNullOrWhiteSpace(orgBukenSetei.SHITAMI_HASU_CHOSEI_CD))
                        {
                            //初期値が指定されていない場合はDBからマスタ設定を取得する値をセットする。
                            using (DataBaseAccess dbTemp = this.getDataBaseAccess(typeof(Procedure.ReadMstBukenSeteiList).Name, "writeSystemMst"))
                            {
                                // Only the first row returned by ReadMstBukenSeteiList is used. If
                                // the read returns no rows, tempBukenSetei is null and the request
                                // row keeps its blank fields.
                                var tempBukenSetei = dbTemp.ExecProcedure<UdtIOBukenSetei>().FirstOrDefault();
                                if (tempBukenSetei != null)
                                {
                                    // The values are written straight into the request object.
                                    // This must happen before the List2DataTable call below,
                                    // because that call converts the list as it stands at that
                                    // moment.
                                    orgBukenSetei.SHOSHOKEI_NM = tempBukenSetei.SHOSHOKEI_NM;
                                    orgBukenSetei.KEI_NM = tempBukenSetei.KEI_NM;
                                    orgBukenSetei.GOKEI_NM = tempBukenSetei.GOKEI_NM;
                                    orgBukenSetei.KAIKEI_NM = tempBukenSetei.KAIKEI_NM;
                                    orgBukenSetei.GOKEI_NM = tempBukenSetei.GOKEI_NM;
                                    orgBukenSetei.SOKEI_NM = tempBukenSetei.SOKEI_NM;
                                    orgBukenSetei.SHITAMI_HASU_CHOSEI_CD = tempBukenSetei.SHITAMI_HASU_CHOSEI_CD;
                                }
                            }
                        }
                    }

                    // The BukenSetei list, including any defaults filled above, and its detail
                    // list go into one WriteMstBukenSetei execution as two structured parameters.
                    db.SetParam("UdtIOBukenSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.iOBukenSetei));
                    db.SetParam("UdtIOBukenSeteiDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.iOBukenSeteiDetail));

                    db.ExecProcedure();

                    // A failed procedure call sets the error status, which later successful calls
                    // keep. A failed call does not stop the sections that follow.
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //印刷設定情報印刷設定情報を反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMaintePrintSeteiIkatsu).Name, "writeSystemMst"))
                {
                    // In every print-setting row, each of these nine nullable KBN fields that is
                    // null is set to -1, so the table parameter carries -1 in those columns. The
                    // rows are changed in place on the request. The loop needs printSetei to be
                    // non-null whenever this block runs.
                    foreach (var printSettei in sysMstImport.printSetei)
                    {
                        if (printSettei.UCHI_FOOTER_LEFT_INJI_KBN == null) printSettei.UCHI_FOOTER_LEFT_INJI_KBN = -1;
                        if (printSettei.UCHI_FOOTER_LEFT_DETAIL_KBN == null) printSettei.UCHI_FOOTER_LEFT_DETAIL_KBN = -1;
                        if (printSettei.UCHI_FOOTER_CENTER_INJI_KBN == null) printSettei.UCHI_FOOTER_CENTER_INJI_KBN = -1;
                        if (printSettei.UCHI_FOOTER_CENTER_DETAIL_KBN == null) printSettei.UCHI_FOOTER_CENTER_DETAIL_KBN = -1;
                        if (printSettei.UCHI_FOOTER_RIGHT_INJI_KBN == null) printSettei.UCHI_FOOTER_RIGHT_INJI_KBN = -1;
                        if (printSettei.UCHI_FOOTER_RIGHT_DETAIL_KBN == null) printSettei.UCHI_FOOTER_RIGHT_DETAIL_KBN = -1;
                        if (printSettei.SHOSUIKA_ZERO_INJI_KBN == null) printSettei.SHOSUIKA_ZERO_INJI_KBN = -1;
                        if (printSettei.SOTO_LINE_STYLE_KBN == null) printSettei.SOTO_LINE_STYLE_KBN = -1;
                        if (printSettei.UCHI_LINE_STYLE_KBN == null) printSettei.UCHI_LINE_STYLE_KBN = -1;
                    }

                    // All five print lists go to a single WriteMstMaintePrintSeteiIkatsu
                    // execution. The printSetei rows, with their -1 values, travel together with
                    // the printSeteiDetail, printKaisoSetei, printBikoSetei and printIshikiSetei
                    // rows.
                    db.SetParam("UdtMstPrintSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printSetei));
                    db.SetParam("UdtMstPrintSeteiDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printSeteiDetail));
                    db.SetParam("UdtMstPrintKaisoSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printKaisoSetei));
                    db.SetParam("UdtMstPrintBikoSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printBikoSetei));
                    db.SetParam("UdtMstPrintIshikiSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printIshikiSetei));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // Example: if the BukenSetei call above failed, procError is already true,
                        // so a success here leaves ERROR_PROCEDURE in place instead of resetting
                        // the status to NONE.
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //印刷テンプレートを反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMaintePrintTemplate).Name, "writeSystemMst"))
                {
                    //印刷テンプレート情報を反映
                    db.SetParam("UdtMstPrintTemplate", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printTemplate));

                    // Print templates get their own procedure call after the print settings. A
                    // failed settings call does not prevent this one from running.
                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //端数区分情報を反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteSystemMstHasuKbn).Name, "writeSystemMst"))
                {
                    //端数区分情報を反映
                    db.SetParam("UdtMstHasuKbn", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.hasuKbn));
                    // HasuKbn header and detail rows are sent together, so both lists are handled
                    // by the same WriteSystemMstHasuKbn execution.
                    db.SetParam("UdtMstHasuKbnDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.hasuKbnDetail));
                    db.ExecProcedure();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //単位情報を反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteSystemMstTani).Name, "writeSystemMst"))
                {
                    //単位情報を反映
                    db.SetParam("UdtMstTani", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.tani));
                    // Tani is the last section under kanriInfFlg. Its result feeds the same
                    // procError and status pair that the separately flagged sections below go on
                    // using.
                    db.ExecProcedure();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }

            //鏡重複データを反映
            if (sysMstImport.kagamiYokoshoFlg == true)
            {
                // The kagami, yokosho and yokoDetail lists go together to one
                // WriteMstMainteKagamiIkatsu execution, and they run only when kagamiYokoshoFlg is
                // true.
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteKagamiIkatsu).Name, "writeSystemMst"))
                {
                    //UdtMstKagami(鏡重複データを反映)
                    db.SetParam("UdtMstKagami", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.kagami));
                    //UdtMstYoko(横書き重複データを反映)
                    db.SetParam("UdtMstYoko", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.yokosho));
                    //UdtMstYokoDetail(横書き重複データ詳細を反映)
                    db.SetParam("UdtMstYokoDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.yokoDetail));

                    db.ExecProcedure();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }

            // In this method the user import runs before the uchiwakeKigo and bangoType masters;
            // writeNishiSystemMst runs it after them.
            if (sysMstImport.loginUserFlg == true)
            {
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteSystemMstUser).Name, "writeSystemMst"))
                {
                    //ユーザ情報を反映
                    db.SetParam("UdtMstUser", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.user));

                    // Only db.ReturnValue is checked after this call to decide the status.
                    db.ExecProcedure<UdtMstUser>();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }

            // bangoTableFlg gates two separate calls, uchiwakeKigo first and then bangoType. Each
            // has its own return-value check, so a failure of the first does not stop the second.
            if (sysMstImport.bangoTableFlg == true)
            {
                //内訳記号マスタを反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteUchiwakeKigo).Name, "writeSystemMst"))
                {
                    //内訳記号マスタを反映
                    db.SetParam("UdtMstUchiwakeKigo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.uchiwakeKigo));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //番号タイプマスタを反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteBangoType).Name, "writeSystemMst"))
                {
                    //番号タイプマスタ
                    db.SetParam("UdtMstBangoType", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.bangoType));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }

            //EXCEL出力_定型選択情報を反映
            if (sysMstImport.excelOutFlg == true)
            {
                //EXCEL出力_定型選択情報を反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteSystemMstExcelTeikyo).Name, "writeSystemMst"))
                {
                    //UdtExcelTeikyo(EXCEL出力_定型選択情報)
                    db.SetParam("UdtExcelTeikyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.excelTeikyo));

                    // The Excel section is the last one that sets procError. The column-pattern
                    // code below reads the flag but does not update it.
                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }
            // Column-pattern detail rows may arrive as a zipped file in columnPatternDetaliFile.
            // This block runs only when that byte array is present and columnPatternFlg is on.
            // Without the file, the section below uses the columnPatternDetali list the request
            // already carries.
            if (sysMstImport.columnPatternFlg == true
                 && sysMstImport.columnPatternDetaliFile != null)
            {
                // The received archive is written into the same temporary directory it is then
                // extracted into. Its file name comes from the local time in yyyyMMddhhmmss form.
                DirectoryInfo destDir = FileUtility.CreateTempDirectory(); //解凍先フォルダ
                string tempFPath = Path.Combine(destDir.FullName, DateTime.Now.ToString("yyyyMMddhhmmss"));

                try
                {
                    //圧縮ファイルローカル保存
                    using (FileStream fs = new FileStream(tempFPath, FileMode.Create, FileAccess.Write))
                    {
                        // The whole byte array is written, and the using block disposes the stream
                        // before ExtractToDirectory opens the file.
                        fs.Write(sysMstImport.columnPatternDetaliFile, 0, sysMstImport.columnPatternDetaliFile.Length);
                        fs.Close();
                    }

                    //解凍
                    ZipFile.ExtractToDirectory(tempFPath, destDir.FullName);

                    //格付パターンを反映
                    FileInfo xmlFile = new FileInfo(Path.Combine(destDir.FullName, "UdtIOColumnPatternDetail.xml"));

                    // The XML is looked up directly in the extraction directory, so it must be an
                    // entry at the archive root. If it is absent, nothing is replaced and
                    // columnPatternDetali stays as sent.
                    if (xmlFile.Exists)
                    {
                        using (System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(xmlFile.FullName))
                        {
                            // With DTD processing prohibited, an XML file that contains a DTD
                            // makes the reader throw. That exception lands in the catch below like
                            // any other failure.
                            xmlReader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(UdtIOColumnPatternDetail[]));
                            // The deserialized array replaces columnPatternDetali on the request.
                            // The deduplication below therefore reads the rows from the file, not
                            // the ones originally sent.
                            sysMstImport.columnPatternDetali = xmlSerializer.Deserialize(xmlReader) as UdtIOColumnPatternDetail[];
                        }
                    }
                }
                catch
                {
                    //必要な項目が取れていない場合は処理をスキップ
                    sysMstImport.columnPatternFlg = false;
                    // Any exception while writing, extracting or reading turns columnPatternFlg
                    // off, so the column-pattern section below is skipped. Because nothing else
                    // runs after that, ERROR_PROCEDURE is the status that returnResponse sees.
                    this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                }

            }

            // Column patterns are imported once per login ID. Before each import, the pattern,
            // detail and header lists are filtered to that login and stripped of rows whose key
            // repeats.
            if (sysMstImport.columnPatternFlg == true)
            {
                //格付パターンを反映
                List<string> loginIdList = sysMstImport.columnPattern.Select(x => x.LOGIN_ID).Distinct().ToList();
                // Login IDs are taken only from columnPattern, in first-appearance order as
                // Distinct keeps it. Detail and header rows whose LOGIN_ID never appears in
                // columnPattern are never sent. Each iteration starts with empty lists.
                foreach (var loginId in loginIdList)
                {
                    List<UdtIOColumnPattern> columnPatternList = new List<UdtIOColumnPattern>();
                    List<UdtIOColumnPatternDetail> columnPatternDetaliList = new List<UdtIOColumnPatternDetail>();
                    List<UdtIOColumnPatternHeader> columnPatternHeaderList = new List<UdtIOColumnPatternHeader>();

                    //格付パターンの画面IDリストで重複しないようにフィルタ
                    string logGamen = null;
                    // These hold the key of the previous row in sort order. A row is added only
                    // when its key differs from that previous key. Because the rows are first
                    // sorted by the full key, equal keys sit next to each other, which is what
                    // makes this comparison remove duplicates.
                    string logLoginId = null;
                    int? logModeKbn = null;
                    long? logPatteNo = null;
                    // The key is LOGIN_ID, GAMEN_ID, GAMEN_MODE_KBN and COLUMN_PATTERN_NO.
                    // Example: rows sorted as (G1,1,1), (G1,1,1), (G1,1,2) keep the first and the
                    // third. LINQ ordering is stable, so among equal keys the row that came first
                    // in the request is the one kept.
                    foreach (var columnPattern in sysMstImport.columnPattern.Where(x => x.LOGIN_ID == loginId).OrderBy(x => x.LOGIN_ID).ThenBy(x => x.GAMEN_ID).ThenBy(x => x.GAMEN_MODE_KBN).ThenBy(x => x.COLUMN_PATTERN_NO))
                    {
                        if (logLoginId != columnPattern.LOGIN_ID ||
                            logGamen != columnPattern.GAMEN_ID ||
                            logModeKbn != columnPattern.GAMEN_MODE_KBN ||
                            logPatteNo != columnPattern.COLUMN_PATTERN_NO)
                        { columnPatternList.Add(columnPattern); }

                        // The previous key is updated for every row, whether or not that row was
                        // added. So each later row in a run of equal keys is dropped.
                        logLoginId = columnPattern.LOGIN_ID;
                        logGamen = columnPattern.GAMEN_ID;
                        logModeKbn = columnPattern.GAMEN_MODE_KBN;
                        logPatteNo = columnPattern.COLUMN_PATTERN_NO;
                    }

                    //格付パターン詳細の画面IDリストで重複しないようにフィルタ
                    logLoginId = null;
                    // Resetting the trackers makes the first detail row compare against nulls, not
                    // against the last column-pattern key.
                    logGamen = null;
                    logModeKbn = null;
                    logPatteNo = null;
                    string logCol1 = null;
                    string logCol2 = null;
                    int? logCol3 = null;
                    // The detail key adds COL_1_ID, COL_2_ID and COL_3_ID to the pattern key. Two
                    // rows for the same pattern number with COL_1_ID "A" and "B" are both kept.
                    foreach (var columnPatternDetali in sysMstImport.columnPatternDetali.Where(x => x.LOGIN_ID == loginId).OrderBy(x => x.LOGIN_ID).ThenBy(x => x.GAMEN_ID).ThenBy(x => x.GAMEN_MODE_KBN).ThenBy(x => x.COLUMN_PATTERN_NO).ThenBy(x => x.COL_1_ID).ThenBy(x => x.COL_2_ID).ThenBy(x => x.COL_3_ID))
                    {
                        if (logLoginId != columnPatternDetali.LOGIN_ID ||
                            logGamen != columnPatternDetali.GAMEN_ID ||
                            logModeKbn != columnPatternDetali.GAMEN_MODE_KBN ||
                            logPatteNo != columnPatternDetali.COLUMN_PATTERN_NO ||
                            logCol1 != columnPatternDetali.COL_1_ID ||
                            logCol2 != columnPatternDetali.COL_2_ID ||
                            logCol3 != columnPatternDetali.COL_3_ID)
                        {
                            columnPatternDetaliList.Add(columnPatternDetali);
                        }
                        logLoginId = columnPatternDetali.LOGIN_ID;
                        logGamen = columnPatternDetali.GAMEN_ID;
                        logModeKbn = columnPatternDetali.GAMEN_MODE_KBN;
                        logPatteNo = columnPatternDetali.COLUMN_PATTERN_NO;
                        logCol1 = columnPatternDetali.COL_1_ID;
                        logCol2 = columnPatternDetali.COL_2_ID;
                        logCol3 = columnPatternDetali.COL_3_ID;
                    }

                    //格付パターンヘッダーの画面IDリストで重複しないようにフィルタ
                    logLoginId = null;
                    // logPatteNo is not reset here because the header key below does not compare
                    // COLUMN_PATTERN_NO.
                    logGamen = null;
                    logModeKbn = null;
                    logCol1 = null;
                    logCol2 = null;
                    // The header key is LOGIN_ID, GAMEN_ID, GAMEN_MODE_KBN, COL_1_ID and COL_2_ID,
                    // with no pattern number. Header rows that share those values but belong to
                    // different pattern numbers collapse into one row.
                    foreach (var columnPatternHeader in sysMstImport.columnPatternHeader.Where(x => x.LOGIN_ID == loginId).OrderBy(x => x.LOGIN_ID).ThenBy(x => x.GAMEN_ID).ThenBy(x => x.GAMEN_MODE_KBN).ThenBy(x => x.COL_1_ID).ThenBy(x => x.COL_2_ID))
                    {
                        if (logLoginId != columnPatternHeader.LOGIN_ID ||
                            logGamen != columnPatternHeader.GAMEN_ID ||
                            logModeKbn != columnPatternHeader.GAMEN_MODE_KBN ||
                            logCol1 != columnPatternHeader.COL_1_ID ||
                            logCol2 != columnPatternHeader.COL_2_ID)
                        {
                            columnPatternHeaderList.Add(columnPatternHeader);
                        }

                        logLoginId = columnPatternHeader.LOGIN_ID;
                        logGamen = columnPatternHeader.GAMEN_ID;
                        logModeKbn = columnPatternHeader.GAMEN_MODE_KBN;
                        logCol1 = columnPatternHeader.COL_1_ID;
                        logCol2 = columnPatternHeader.COL_2_ID;
                    }

                    // One ImportColumnPattern execution runs per login ID, with that login's
                    // filtered lists. keisanPattern is not filtered, so the full list goes with
                    // every call.
                    using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.ImportColumnPattern).Name, "writeSystemMst"))
                    {
                        //列パターン定義テーブルを反映
                        db.SetParam("UdtIOColumnPattern",
                                                    SqlDbType.Structured,
                                                    DataObjectUtility.List2DataTable(columnPatternList));
                        //列パターン詳細設定テーブルを反映
                        db.SetParam("UdtIOColumnPatternDetail",
                                                    SqlDbType.Structured,
                                                    DataObjectUtility.List2DataTable(columnPatternDetaliList));
                        //列パターンヘッダー設定テーブルを反映
                        db.SetParam("UdtIOColumnPatternHeader",
                                                    SqlDbType.Structured,
                                                    DataObjectUtility.List2DataTable(columnPatternHeaderList));
                        //計算パターン設定テーブルを反映
                        db.SetParam("UdtMstKeisanPattern",
                                                    SqlDbType.Structured,
                                                    DataObjectUtility.List2DataTable(sysMstImport.keisanPattern));

                        db.ExecProcedure();

                        if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                        {
                            if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                        }
                        else
                        {
                            // A failure sets the error status and breaks out of the login loop, so
                            // login IDs later in loginIdList get no call. Calls already made for
                            // earlier login IDs are not repeated or undone here.
                            this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                            break;
                        }
                    }
                }
            }
            //終了レスポンスを返す
            this.returnResponse();
        }

        /// <summary>
        /// システムマスタ情報から西図を取り込む
        /// </summary>
        /// <param name="sysMstImport">取込対象の情報</param>
        public void writeNishiSystemMst(WsSystemMstImport sysMstImport)
        {
            //ステータス初期化
            this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);

            // Set once any procedure call fails, so that later successful calls keep the error status.
            bool procError = false;

            // This method uses the same section pattern and procError rule as writeSystemMst, but
            // with nishi* flags and a different grouping and order. It fills no BukenSetei
            // defaults, extracts no zip file and removes no duplicates. nishiBukenSettingFlg gates
            // the BukenSetei, HasuKbn and Tani calls together.
            if (sysMstImport.nishiBukenSettingFlg == true)
            {
                //部件設定情報を反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstBukenSetei).Name, "writeNishiSystemMst"))
                {
                    // Blank BukenSetei names are sent as received, because this method reads no
                    // defaults from the database.
                    db.SetParam("UdtIOBukenSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.iOBukenSetei));
                    db.SetParam("UdtIOBukenSeteiDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.iOBukenSeteiDetail));

                    db.ExecProcedure();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //端数区分情報を反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteSystemMstHasuKbn).Name, "writeNishiSystemMst"))
                {
                    //端数区分情報を反映
                    db.SetParam("UdtMstHasuKbn", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.hasuKbn));
                    db.SetParam("UdtMstHasuKbnDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.hasuKbnDetail));

                    db.ExecProcedure();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //単位情報を反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteSystemMstTani).Name, "writeNishiSystemMst"))
                {
                    //単位情報を反映
                    db.SetParam("UdtMstTani", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.tani));

                    db.ExecProcedure();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }

            // nishiPrintShoshikiFlg gates both the print-setting call and the print-template call.
            // A failure of the first does not stop the second.
            if (sysMstImport.nishiPrintShoshikiFlg == true)
            {
                //印刷設定情報印刷設定情報を反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMaintePrintSeteiIkatsu).Name, "writeNishiSystemMst"))
                {
                    // This applies the same -1 replacement as writeSystemMst, changing the request
                    // rows in place. printSetei must be non-null when nishiPrintShoshikiFlg is on.
                    foreach (var printSettei in sysMstImport.printSetei)
                    {
                        if (printSettei.UCHI_FOOTER_LEFT_INJI_KBN == null) printSettei.UCHI_FOOTER_LEFT_INJI_KBN = -1;
                        if (printSettei.UCHI_FOOTER_LEFT_DETAIL_KBN == null) printSettei.UCHI_FOOTER_LEFT_DETAIL_KBN = -1;
                        if (printSettei.UCHI_FOOTER_CENTER_INJI_KBN == null) printSettei.UCHI_FOOTER_CENTER_INJI_KBN = -1;
                        if (printSettei.UCHI_FOOTER_CENTER_DETAIL_KBN == null) printSettei.UCHI_FOOTER_CENTER_DETAIL_KBN = -1;
                        if (printSettei.UCHI_FOOTER_RIGHT_INJI_KBN == null) printSettei.UCHI_FOOTER_RIGHT_INJI_KBN = -1;
                        if (printSettei.UCHI_FOOTER_RIGHT_DETAIL_KBN == null) printSettei.UCHI_FOOTER_RIGHT_DETAIL_KBN = -1;
                        if (printSettei.SHOSUIKA_ZERO_INJI_KBN == null) printSettei.SHOSUIKA_ZERO_INJI_KBN = -1;
                        if (printSettei.SOTO_LINE_STYLE_KBN == null) printSettei.SOTO_LINE_STYLE_KBN = -1;
                        if (printSettei.UCHI_LINE_STYLE_KBN == null) printSettei.UCHI_LINE_STYLE_KBN = -1;
                    }

                    db.SetParam("UdtMstPrintSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printSetei));
                    db.SetParam("UdtMstPrintSeteiDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printSeteiDetail));
                    db.SetParam("UdtMstPrintKaisoSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printKaisoSetei));
                    db.SetParam("UdtMstPrintBikoSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printBikoSetei));
                    db.SetParam("UdtMstPrintIshikiSetei", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printIshikiSetei));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //印刷テンプレートを反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMaintePrintTemplate).Name, "writeNishiSystemMst"))
                {
                    //印刷テンプレート情報を反映
                    db.SetParam("UdtMstPrintTemplate", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.printTemplate));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }

            //鏡重複データを反映
            if (sysMstImport.nishiKagamiYokoshoFlg == true)
            {
                // The kagami, yokosho and yokoDetail lists go together to one
                // WriteMstMainteKagamiIkatsu execution, gated here by nishiKagamiYokoshoFlg.
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteKagamiIkatsu).Name, "writeNishiSystemMst"))
                {
                    //UdtMstKagami(鏡重複データを反映)
                    db.SetParam("UdtMstKagami", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.kagami));
                    //UdtMstYoko(横書き重複データを反映)
                    db.SetParam("UdtMstYoko", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.yokosho));
                    //UdtMstYokoDetail(横書き重複データ詳細を反映)
                    db.SetParam("UdtMstYokoDetail", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.yokoDetail));

                    db.ExecProcedure();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }

            // nishiBangoMasterFlg gates two independent calls, uchiwakeKigo and then bangoType,
            // and each has its own return-value check.
            if (sysMstImport.nishiBangoMasterFlg == true)
            {
                //内訳記号マスタを反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteUchiwakeKigo).Name, "writeNishiSystemMst"))
                {
                    //内訳記号マスタを反映
                    db.SetParam("UdtMstUchiwakeKigo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.uchiwakeKigo));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

                //番号タイプマスタを反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteBangoType).Name, "writeNishiSystemMst"))
                {
                    //番号タイプマスタ
                    db.SetParam("UdtMstBangoType", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.bangoType));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }
            //ユーザーに権限グループIDが設定されている場合あり
            if (sysMstImport.nishiUserSettingFlg == true)
            {
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteSystemMstUser).Name, "writeNishiSystemMst"))
                {
                    //UdtMstUser(ユーザーマスタ)
                    db.SetParam("UdtMstUser", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.user));

                    // As in writeSystemMst, only db.ReturnValue is checked after this call to
                    // decide the status.
                    db.ExecProcedure<UdtMstUser>();

                    //戻り値の確認
                    var returnValue = db.ReturnValue;
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }

            //EXCEL出力_定型選択情報を反映
            if (sysMstImport.nishiExcelOutSettingFlg == true)
            {

                // The Excel section is the last in this method that can set procError before the
                // column-pattern call.
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.WriteSystemMstExcelTeikyo).Name, "writeNishiSystemMst"))
                {
                    //UdtExcelTeikyo(EXCEL出力_定型選択情報)
                    db.SetParam("UdtExcelTeikyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(sysMstImport.excelTeikyo));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        procError = true;
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }

            }
            // This section is gated by columnPatternFlg, not by a nishi flag. All three
            // column-pattern lists and keisanPattern are sent whole in a single call, so repeated
            // keys and rows for several login IDs reach the procedure as received.
            // columnPatternDetali is the request's own list, since this method reads no zip file.
            if (sysMstImport.columnPatternFlg == true)
            {
                //格付パターンを反映
                using (DataBaseAccess db = this.getDataBaseAccess(typeof(Procedure.ImportColumnPattern).Name, "writeNishiSystemMst"))
                {
                    //列パターン定義テーブルを反映
                    db.SetParam("UdtIOColumnPattern",
                                                SqlDbType.Structured,
                                                    DataObjectUtility.List2DataTable(sysMstImport.columnPattern));
                    //列パターン詳細設定テーブルを反映
                    db.SetParam("UdtIOColumnPatternDetail",
                                                SqlDbType.Structured,
                                                DataObjectUtility.List2DataTable(sysMstImport.columnPatternDetali));
                    //列パターンヘッダー設定テーブルを反映
                    db.SetParam("UdtIOColumnPatternHeader",
                                                SqlDbType.Structured,
                                                DataObjectUtility.List2DataTable(sysMstImport.columnPatternHeader));
                    //計算パターン設定テーブルを反映
                    db.SetParam("UdtMstKeisanPattern",
                                                SqlDbType.Structured,
                                                DataObjectUtility.List2DataTable(sysMstImport.keisanPattern));

                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        if (!procError) this.setStatus(C131_SYSTEM_MST_IMPORT.NONE);
                    }
                    else
                    {
                        // This is the final section, so a failure just sets ERROR_PROCEDURE.
                        // Nothing after it reads procError before returnResponse.
                        this.setStatus(C131_SYSTEM_MST_IMPORT.ERROR_PROCEDURE);
                    }
                }
            }
            //終了レスポンスを返す
            this.returnResponse();
        }
    }
}
