/*
 * Imports project and buken data from an uploaded export package and stages it in the database,
 * and separately checks an import list against the server. ImportProjectBuken saves the stream to
 * a temp folder, decrypts it, unzips an outer and an inner archive, and gets a key number
 * (seiriNo) from getSeiriNo. It then reads the XML files and passes their rows to appendData,
 * which stages them under that key, and calls flush for one buken at a time. The per-file readers
 * rely on instance fields set earlier on that path (dataDirectory, projectBukenInf, seiriNo,
 * isOldFile and the keep flags), so they only work after those steps. The three wrapper entry
 * points set flags on the instance and then call ImportProjectBuken.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Data;

using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 物件情報インポートのサービス実装
    /// </summary>
    public class C062_ProjectBukenImport : K_ESCOMPASS_SERVER.Base.KServiceBase, IC062_ProjectBukenImport
    {
        /// <summary>
        /// Name of the property that readFile looks up by reflection to filter old-format rows by
        /// buken number. A row type only takes part in that filtering if its property is spelled
        /// exactly like this.
        /// </summary>
        private const string BUKEN_NO = "BUKEN_NO";

        /// <summary>
        /// 明細付属詳細に単価名称等の項目が存在する場合はtrue
        /// </summary>
        private bool existsFuzokuTankaNm;

        /// <summary>
        /// インポート対象の物件リスト
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf_List> projectBukenInf { set; get; }

        /// <summary>
        /// インポート対象の物件情報リスト
        /// </summary>
        private IEnumerable<UdtBukenInf> bukenInf { set; get; }

        /// <summary>
        /// ZIP解凍先のディレクトリ
        /// </summary>
        private DirectoryInfo dataDirectory { set; get; }

        /// <summary>
        /// 物件情報ファイルを格納したフォルダが入っているディレクトリ
        /// </summary>
        private DirectoryInfo tempDirectory { set; get; }

        /// <summary>
        /// 案件情報
        /// </summary>
        private UdtProjectInf projectInf { set; get; }

        /// <summary>
        /// 解凍対象のファイル
        /// </summary>
        private FileInfo dataZipFile { set; get; }

        /// <summary>
        /// 整理番号
        /// </summary>
        private long? seiriNo { set; get; }

        /// <summary>
        /// 古いファイルの視点でファイルを読み込む場合はtrue 
        /// </summary>
        private bool isOldFile { set; get; }

        /// <summary>
        /// 単価固定フラグの値を保持する場合はtrue 
        /// </summary>
        private bool? tankaKoteiKeep { set; get; }

        /// <summary>
        /// 経費計算区分の取消フラグを保持する場合はtrue 
        /// </summary>
        private bool? keisanKeihiKeep { set; get; }

        /// <summary>
        /// 角度記号を変換する場合はtrue
        /// </summary>
        private bool? kakudoCnvFlg { set; get; }

        /// <summary>
        /// 一時テーブルへの登録に失敗した場合はtrue
        /// </summary>
        private bool appendError { set; get; }

        /// <summary>
        /// Returns the rows of the CheckImportBukenCode procedure for the given project and import
        /// list. The list is first turned into UdtBukenInf rows, and both inputs are sent as
        /// table-valued parameters. The result also replaces the projectBukenInf field. The status
        /// is OK only for RETURN_VALUE.OK, and the rows are returned in both cases.
        /// </summary>
        public IEnumerable<UdtIOProjectBukenInf_List> CheckImportBukenCode(WsProjectBukenImport ImportTarget)
        {
            // Has to run first, because the UdtBukenInf table parameter below reads the bukenInf
            // field that this call fills. An empty ImportList gives an empty table.
            this.analyzeProjectBukenList(ImportTarget.ImportList);

            using (var db = this.getDataBaseAccess(
                typeof(CheckImportBukenCode).Name,
                "CheckImportBukenCode"))
            {
                // The single project record is wrapped in a one-element array because
                // List2DataTable works on a sequence, so the procedure receives it as a
                // table-valued parameter like the buken list.
                db.SetParam("UdtProjectInf", SqlDbType.Structured, (new UdtProjectInf[] { ImportTarget.ProjectInf }).List2DataTable());
                db.SetParam("UdtBukenInf", SqlDbType.Structured, bukenInf.List2DataTable());

                // ExecProcedure has to run before the switch below reads ReturnValue. Its rows
                // overwrite any earlier value of projectBukenInf on this instance.
                this.projectBukenInf = db.ExecProcedure<UdtIOProjectBukenInf_List>();
              
                // NG and every unlisted return value fall through to the same NG status, so only
                // an exact OK counts as success.
                switch (db.ReturnValue)
                {
                    //OK

                    case SqlServerConstant.RETURN_VALUE.OK:
                        this.setStatus(ServiceStatusConstant.C062_CHECK_PROJECT_BUKEN.OK);
                        break;

                    //エラー

                    case SqlServerConstant.RETURN_VALUE.NG:
                    default:
                        this.setStatus(ServiceStatusConstant.C062_CHECK_PROJECT_BUKEN.NG);
                        break;
                }

                // The procedure's rows are returned even when the status is NG, so the status, not
                // an empty list, is what marks a failure.
                return this.returnResponse(this.projectBukenInf);
            }
        }

        /// <summary>
        /// Runs the full import for one uploaded package and reports only through setStatus and
        /// returnResponse. Each step that can fail sets NG and returns at once: the temp folder,
        /// decryption, either unzip, getting seiriNo, staging the list, and any per-buken staging
        /// or flush. Any exception does the same through the catch. Whatever the outcome, the
        /// finally block removes the temp folder and calls deleteTmpTable. The OK status is set
        /// only when the try block ends without returning.
        /// </summary>
        public void ImportProjectBuken(Stream stream)
        {
            try
            {
                // The keep flags stay as the wrapper entry points set them, and a direct call keeps
                // neither, so the resets in readUchiwakeInf, readUchiwakeDetail and
                // readMeisaiFuzokuDetail run. kakudoCnvFlg is not set here, so
                // ImportProjectBuken_OPCD6 is the only shown caller that turns it on.
                this.keisanKeihiKeep = this.keisanKeihiKeep ?? false;
                this.tankaKoteiKeep = this.tankaKoteiKeep ?? false;
                // Each call gets its own temp folder, which holds the uploaded file and everything
                // unpacked from it. A null result stops the import before anything is written.
                this.tempDirectory = FileUtility.CreateTempDirectory();

                if (this.tempDirectory == null)
                {
                    this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.NG);
                    this.returnResponse();
                    return;
                }

                // The upload is saved under the fixed name exportDir.exp. FileMode.Create
                // truncates any file already at that path.
                string tempFilePath = Path.Combine(this.tempDirectory.FullName, "exportDir.exp");
                using (FileStream fs = new FileStream(tempFilePath, FileMode.Create))
                {
                    // Task.WaitAll blocks until the whole stream is copied. The using block then
                    // closes the file, so the decryption step reads the complete data.
                    var readZip = stream.CopyToAsync(fs);
                    Task.WaitAll(readZip);
                }

                //暗号化を解除
                FileInfo inputFile = new FileInfo(tempFilePath);
                // The decrypted archive is written next to the input with .zip appended, e.g.
                // exportDir.exp becomes exportDir.exp.zip. The block size passed to DecryptFile
                // comes from the ENCODE_DATA_BLOCK_SIZE setting.
                FileInfo outputFile = new FileInfo(tempFilePath + ".zip");
                if (!FileUtility.DecryptFile(inputFile, outputFile, K_ESCOMPASS_SERVER.Properties.Settings.Default.ENCODE_DATA_BLOCK_SIZE))
                {
                    this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.NG);
                    this.returnResponse();
                    return;
                }

                //zipファイルを解凍
                DirectoryInfo exportDirectory = new DirectoryInfo(Path.Combine(this.tempDirectory.FullName, "exportDir"));
                // The outer archive is unpacked into exportDir. The later steps expect that folder
                // to hold dataDir.zip, UdtIOProjectBukenInf.xml and UdtProjectInf.xml.
                if (!FileUtility.UnzipFile(outputFile, exportDirectory))
                {
                    this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.NG);
                    this.returnResponse();
                    return;
                }

                //読み込み対象のディレクトリへの参照を作成
                this.dataDirectory = new DirectoryInfo(Path.Combine(this.tempDirectory.FullName, "exportDir", "dataDir"));
                // The inner archive path is the data folder path plus .zip, so exportDir/dataDir
                // is filled from exportDir/dataDir.zip. readFile and getExistsFuzokuTankaNmColumn
                // look for every per-table XML file in that folder.
                this.dataZipFile = new FileInfo(
                    this.dataDirectory.FullName +
                    ".zip");

                //zipファイルを解凍
                if (!FileUtility.UnzipFile(this.dataZipFile, this.dataDirectory))
                {
                    this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.NG);
                    this.returnResponse();
                    return;
                }

                //整理番号を取得
                if (!this.getSeiriNo())
                {
                    // Every appendData, flush and deleteTmpTable call is keyed by seiriNo, so
                    // without it nothing can be staged and the import stops here.
                    this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.NG);
                    this.returnResponse();
                    return;
                }

                #region 物件情報取得

                // Unlike the per-table files, the buken list and the project file are read from
                // exportDir itself, not from dataDir, and their names carry no buken number.
                string projectBukenInfFileName = Path.Combine(this.tempDirectory.FullName, "exportDir", "UdtIOProjectBukenInf.xml");
                using (var xmlReader = new XmlTextReader(projectBukenInfFileName))
                {
                    // DTD processing is prohibited, so a document with a DOCTYPE makes the reader
                    // throw, and the outer catch turns that into an NG status.
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    // The file holds a serialized List of UdtIOProjectBukenInf_List. That list
                    // becomes the projectBukenInf field, which readFile later uses to filter
                    // old-format rows and which the flush loop walks.
                    var serializer = new XmlSerializer(typeof(List<UdtIOProjectBukenInf_List>));

                    this.projectBukenInf = serializer.Deserialize(xmlReader) as IEnumerable<UdtIOProjectBukenInf_List>;
                }

                //insertはしないのでnullを設定
                this.projectBukenInf.Select(item => item).ToList().ForEach(item => item.USE_LOGIN_ID = null);

                //サービスモデルに格納
                var param = new WsProjectBukenImport()
                {
                    ImportList = this.projectBukenInf.Select(item => item.GetDownCast())
                };

                #endregion 物件情報取得

                #region 案件情報取得

                //案件情報ファイルを読み込む
                string projectInfFileName = Path.Combine(this.tempDirectory.FullName, "exportDir", "UdtProjectInf.xml");
                using (var xmlReader = new XmlTextReader(projectInfFileName))
                {
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    // Only a List<UdtProjectInf> root is accepted here. Any other root makes
                    // Deserialize throw into the outer catch.
                    var serializer = new XmlSerializer(typeof(List<UdtProjectInf>));

                    var temp = serializer.Deserialize(xmlReader) as IEnumerable<UdtProjectInf>;

                    // With an empty list, ProjectInf keeps whatever WsProjectBukenImport gives it
                    // by default. With several entries, only the first is used.
                    if (temp.Any())
                    {
                        param.ProjectInf = temp.First();
                    }
                }

                //サーバーに反映する
                if (!this.appendData(param))
                {
                    // This first appendData stages the project record and the import list under
                    // seiriNo. If it fails, no per-table file is read and nothing is flushed.
                    this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.NG);
                    this.returnResponse();
                    return;
                }

                //サーバーにフラッシュする
                {
                    //インポート物件リストの内、物件情報が取得できていないもの以外を取得する
                    var bukenNoCollection = this.projectBukenInf
                        .Select(item => item)
                        .Where(item => item.BUKEN_NO.HasValue)
                        .ToArray();

                    //レコード件数を取得する
                    var recordCount = bukenNoCollection.Count();

                    //Webサービスで送信できるサイズに分割してフラッシュを行う
                    const int FLASH_STEP = 1;

                    //明細付属詳細の単価名称等の項目の有無を取得する
                    this.existsFuzokuTankaNm = this.getExistsFuzokuTankaNmColumn(bukenNoCollection);

                    // FLASH_STEP is 1, so each pass takes exactly one buken. With three numbered
                    // bukens, start runs 0, 1 and 2, and Skip(start).Take(1) yields the first,
                    // second and third. Only entries with a BUKEN_NO are in the array, so when
                    // none has one the loop does not run, nothing is flushed, and the method still
                    // reaches the OK status. existsFuzokuTankaNm, computed just before from the
                    // first entry only, goes with every flush.
                    for (int start = 0; start * FLASH_STEP < recordCount; start++)
                    {
                        //指定されたサイズでレコードの切り取りを行う
                        var flashtemp = bukenNoCollection
                            .Skip(start * FLASH_STEP)
                            .Take(FLASH_STEP);

                        // Each buken's files are staged before its flush, because flush works from
                        // what is staged under seiriNo. A failed staging call or flush stops the
                        // loop, and earlier passes are neither repeated nor undone here.
                        this.readEachFile(flashtemp);
                        // appendError is set by any failed appendData, including the staging calls
                        // inside readEachFile whose results the readers do not check. Nothing in
                        // this class sets it back to false. Because of the short-circuit, flush is
                        // not called for a pass once appendError is set.
                        if (this.appendError || !this.flush())
                        {
                            this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.NG);
                            this.returnResponse();
                            return;
                        }
                    }
                }

                #endregion 案件情報取得
            }
            catch
            {
                // Any exception ends here with NG, such as a missing or malformed XML file, a
                // failed deserialization or a database error. The exception itself is not kept.
                this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.NG);
                this.returnResponse();
                return;
            }
            finally
            {
                // The whole temp tree is deleted recursively. An error while deleting is
                // swallowed, so it cannot replace the status already set.
                if (tempDirectory != null && tempDirectory.Exists)
                {
                    try
                    {
                        tempDirectory.Delete(true);
                    }
                    catch
                    {
                        //Do Nothing
                    }
                }
                // Runs on success and on every failure path alike, with the current value of
                // seiriNo. Its result is not checked.
                this.deleteTmpTable();
            }
            //成功

            this.setStatus(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.OK);
            // Reached only when the try block finished without an early return. Each return inside
            // it skips these lines once the finally block has run.
            this.returnResponse();
        }

        /// <summary>
        /// Decides the value that flush sends as ExistsFuzokuTankaKg by looking into the
        /// UdtMeisaiFuzokuDetail file of the first buken in the collection. It returns true for an
        /// empty collection, for a file with any element named after the TANKA_NM, KG_NM,
        /// BESHI_BUNBO_SHOSU or BESHI_BUNBO_TANI_SU properties, and when anything throws. It
        /// returns false when the file does not exist or has none of those elements.
        /// </summary>
        private Boolean getExistsFuzokuTankaNmColumn(IEnumerable<UdtIOProjectBukenInf> bukenCollection)
        {
            try
            {
                // 対象の物件が存在しない場合はtrue
                var bukenInf = bukenCollection.FirstOrDefault();
                // FirstOrDefault gives null for an empty collection, which counts as true without
                // reading any file.
                if (bukenInf == null)
                {
                    return true;
                }

                String prefix = "UdtMeisaiFuzokuDetail";
                String bukenSuffix;
                // The suffix follows the same rule as readFile: no number for old-format files or
                // for a buken without BUKEN_NO, otherwise the number. For example, BUKEN_NO 12
                // gives UdtMeisaiFuzokuDetail12.xml. This runs before the first readEachFile of
                // the import, so isOldFile has not yet been set by this import's files.
                if (isOldFile)
                {
                    bukenSuffix = String.Empty;
                }
                else if (bukenInf.BUKEN_NO == null)
                {
                    bukenSuffix = String.Empty;
                }
                else
                {
                    bukenSuffix = bukenInf.BUKEN_NO.ToString();
                }

                var fileName = new FileInfo(Path.Combine(this.dataDirectory.FullName, prefix + bukenSuffix + ".xml"));
                // A buken with no such file gives false, unlike an empty collection, which gives
                // true.
                if (!fileName.Exists)
                {
                    return false;
                }

                //XML読込み
                XmlDocument xml = new XmlDocument();
                // With no resolver, Load does not fetch external entities or DTDs that the file
                // refers to.
                xml.XmlResolver = null;
                xml.Load(fileName.FullName);

                //項目取得
                var tankaNmElem = xml.GetElementsByTagName(CommonUtility.GetPropertyName(() => new UdtMeisaiFuzokuDetail().TANKA_NM));
                var kgNmElem = xml.GetElementsByTagName(CommonUtility.GetPropertyName(() => new UdtMeisaiFuzokuDetail().KG_NM));
                var beshiBunboShosuNmElem = xml.GetElementsByTagName(CommonUtility.GetPropertyName(() => new UdtMeisaiFuzokuDetail().BESHI_BUNBO_SHOSU));
                var beshiBunboTaniSuNmElem = xml.GetElementsByTagName(CommonUtility.GetPropertyName(() => new UdtMeisaiFuzokuDetail().BESHI_BUNBO_TANI_SU));

                //いずれかの項目がある場合はtrue
                if (tankaNmElem.Count > 0 || kgNmElem.Count > 0 || beshiBunboShosuNmElem.Count > 0 || beshiBunboTaniSuNmElem.Count > 0)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                // Any failure while reading or parsing the file counts as true, the same answer as
                // for an empty collection.
                return true;
            }
        }

        /// <summary>
        /// 単価固定フラグ保持を強制オンでインポートを実行
        /// </summary>
        /// <param name="stream">インポート対象ストリーム</param>
        public void ImportProjectBukenTnKoteiKeep(Stream stream)
        {
            // The flag is an instance field, and ImportProjectBuken only replaces a null.
            // readUchiwakeDetail and readMeisaiFuzokuDetail therefore keep UCHI_TN_KOTEI_FLG and
            // MEI_TN_KOTEI_FLG as read from the file instead of setting them to false.
            this.tankaKoteiKeep = true;
            this.ImportProjectBuken(stream);
        }

        /// <summary>
        /// 経費計算区分の取消フラグを保持する為に
        /// 経費計算区分を物件情報に追加する。
        /// </summary>
        /// <param name="stream"></param>
        public void ImportProjectBukenKeisanKeihiKeep(Stream stream)
        {
            // With this set, readUchiwakeInf leaves KEISAN_KEIHI_KBN as read instead of writing 0.
            // tankaKoteiKeep stays null, and ImportProjectBuken turns it into false.
            this.keisanKeihiKeep = true;
            this.ImportProjectBuken(stream);
        }

        /// <summary>
        /// 角度記号を変換してインポートを実行
        /// </summary>
        /// <param name="stream"></param>
        public void ImportProjectBuken_OPCD6(Stream stream)
        {
            // kakudoCnvFlg makes readKagami rewrite KOKI_5 and KOJI_GAIYO_2. This entry point also
            // keeps KEISAN_KEIHI_KBN, while the unit-price fixed flags are still cleared.
            this.kakudoCnvFlg = true;
            this.keisanKeihiKeep = true;
            this.ImportProjectBuken(stream);
        }

        /// <summary>
        /// インポートリストを物件情報リストに分解する
        /// </summary>
        /// <param name="target">解析対象の物件インポート用リスト</param>
        private void analyzeProjectBukenList(IEnumerable<UdtIOProjectBukenInf> target)
        {
            // Builds one UdtBukenInf per input entry through its constructor, keeping input order.
            // An empty input gives an empty list, and the result replaces bukenInf.
            var temp = new List<UdtBukenInf>();
            foreach (var item in target)
            {
                temp.Add(new UdtBukenInf(item));
            }
            this.bukenInf = temp;
        }

        /// <summary>
        /// Stages every per-table file for the given bukens through a chain of reader methods, each
        /// of which calls appendData on its own. It first probes with an empty buken: readFile then
        /// looks for UdtUchiwakeInf.xml with no number, and finding it marks the package as old
        /// format. In that case every other reader runs once with the empty buken; otherwise every
        /// reader, including readUchiwakeInf, runs once per buken. The probe runs on every call, so
        /// once per flush pass.
        /// </summary>
        private void readEachFile(IEnumerable<UdtIOProjectBukenInf> bukenCollection)
        {
            #region 各ファイル読み込みAction群
            // A multicast delegate invokes its targets in the order they were added, so this list
            // fixes the order in which tables are staged. The old-format branch below relies on
            // readUchiwakeInf being the first entry.
            FileReadCallback readUchiwakeInfFile = this.readUchiwakeInf;

            readUchiwakeInfFile += this.readUchiwakeDetail;
            readUchiwakeInfFile += this.readUchiwakeTekiyo;
            readUchiwakeInfFile += this.readUchiwakeKeihiInf;
            readUchiwakeInfFile += this.readMeisaiInf;
            readUchiwakeInfFile += this.readMeisaiDetail;
            readUchiwakeInfFile += this.readMeisaiTekiyo;
            readUchiwakeInfFile += this.readKohiDetail;
            readUchiwakeInfFile += this.readIshikiDetail;
            readUchiwakeInfFile += this.readLinkMeisaiInf;
            readUchiwakeInfFile += this.readLinkMeisaiDetail;
            readUchiwakeInfFile += this.readLinkMeisaiTekiyo;
            readUchiwakeInfFile += this.readYotosekoBugakariB;
            readUchiwakeInfFile += this.readSetsubiIkatsuB;
            readUchiwakeInfFile += this.readSizeTankaB;
            readUchiwakeInfFile += this.readRomuTankaB;
            readUchiwakeInfFile += this.readMakerKakeRtB;
            readUchiwakeInfFile += this.readIshikiB;
            readUchiwakeInfFile += this.readKeihiB;
            readUchiwakeInfFile += this.readInjijunB;
            readUchiwakeInfFile += this.readDannetsuTosoB;
            readUchiwakeInfFile += this.readIshikiShuyakuB;
            readUchiwakeInfFile += this.readKaisoHasuB;
            readUchiwakeInfFile += this.readIshikiSeigyoB;
            readUchiwakeInfFile += this.readKingakuTaishogaiB;
            readUchiwakeInfFile += this.readSizeIshikiKakeB;
            readUchiwakeInfFile += this.readYakanKbnB;
            readUchiwakeInfFile += this.readUchiwakeRomuInf;
            readUchiwakeInfFile += this.readKagami;
            readUchiwakeInfFile += this.readYokosho;
            readUchiwakeInfFile += this.readYokoDetail;
            readUchiwakeInfFile += this.readBukenSetei;
            readUchiwakeInfFile += this.readBukenSeteiDetail;
            readUchiwakeInfFile += this.readPrintSetei;
            readUchiwakeInfFile += this.readPrintSeteiDetail;
            readUchiwakeInfFile += this.readPrintKaisoSetei;
            readUchiwakeInfFile += this.readPrintBikoSetei;
            readUchiwakeInfFile += this.readPrintIshikiSetei;
            readUchiwakeInfFile += this.readShitamitsumoriGyosha;
            readUchiwakeInfFile += this.readHyoshiList;
            readUchiwakeInfFile += this.readHyoshiInf;
            readUchiwakeInfFile += this.readHyoshiDetail;
            readUchiwakeInfFile += this.readHyoshiTekiyo;
            readUchiwakeInfFile += this.readBangoType;
            readUchiwakeInfFile += this.readUchiwakeKigo;
            readUchiwakeInfFile += this.readTani;
            readUchiwakeInfFile += this.readHasuKbn;
            readUchiwakeInfFile += this.readHasuKbnDetail;
            readUchiwakeInfFile += this.readSokatsuUchiwake;
            readUchiwakeInfFile += this.readSokatsuHeiretsu;
            readUchiwakeInfFile += this.readSokatsuTou;
            readUchiwakeInfFile += this.readSokatsuTouUchiwake;
            readUchiwakeInfFile += this.readSokatsuHeiUchiKg;
            readUchiwakeInfFile += this.readSokatsuTouUchiKg;
            readUchiwakeInfFile += this.readDatJoken;
            readUchiwakeInfFile += this.readDatJokenDetail;
            readUchiwakeInfFile += this.readTeikakeB;
            readUchiwakeInfFile += this.readMeisaiFuzokuDetail;
            readUchiwakeInfFile += this.readSetsubiSimulation;
            readUchiwakeInfFile += this.readSetsubiShokeihi;
            readUchiwakeInfFile += this.readSetsubiGenkaShukei;
            readUchiwakeInfFile += this.readUchiwakeGroupSimulation;
            readUchiwakeInfFile += this.readBukenGroupSimulation;
            readUchiwakeInfFile += this.readVersionInf;
            readUchiwakeInfFile += this.readMstKyouryokuGyousha;
            readUchiwakeInfFile += this.readUchiwakeDALRIVOBiko;
            readUchiwakeInfFile += this.readMeisaiDALRIVOBiko;
            readUchiwakeInfFile += this.readBukenDALRIVOInf;
            readUchiwakeInfFile += this.readMstTou;
            readUchiwakeInfFile += this.readProjectDALRIVOInf;
            // Staging a new table needs a reader added to this chain and a matching parameter in
            // appendData. A reader left out of this list never runs.
            readUchiwakeInfFile += this.readMeisaiLca;
            #endregion 各ファイル読み込みAction群

            //物件番号なしで内訳情報を読み込み、古い形式のファイルかを判定する
            UdtIOProjectBukenInf buken = new UdtIOProjectBukenInf();
            // The empty UdtIOProjectBukenInf has no BUKEN_NO, so readFile drops the number from
            // the file name. If UdtUchiwakeInf.xml exists, the call both sets isOldFile and stages
            // that file's rows. For a new-format package the file is absent and nothing is staged.
            this.readUchiwakeInf(buken);

            //古い形式のファイルの場合は物件番号なしのファイルを読み込む
            if (isOldFile)
            {
                //UdtUchiwakeInfはすでに実行しているのでスキップする
                foreach (var item2 in readUchiwakeInfFile.GetInvocationList().Skip(1).ToArray())
                {
                    // Reassigning the local only changes which single delegate is called next. The
                    // loop keeps walking the array built from the original chain.
                    readUchiwakeInfFile = (FileReadCallback)item2;
                    readUchiwakeInfFile(buken);
                }
            }
            else
            {
                // Each buken in the chunk gets the full chain, so its number is used in every file
                // name. With FLASH_STEP at 1, the chunk holds one buken.
                foreach (var item in bukenCollection.Select(item => item))
                {
                    foreach (var item2 in readUchiwakeInfFile.GetInvocationList())
                    {
                        // GetInvocationList returns Delegate entries, so each one is cast back to
                        // FileReadCallback before it is called.
                        var callback = (FileReadCallback)item2;
                        callback(item);
                    }
                }
            }
        }

        /// <summary>
        /// Reads one per-table XML file from dataDirectory and returns its rows. The file name is
        /// fileName plus the buken number plus .xml, e.g. UdtKagami and BUKEN_NO 7 give
        /// UdtKagami7.xml. The number is left out for old-format packages or a buken without
        /// BUKEN_NO, giving UdtKagami.xml. Type here is the generic parameter, not System.Type, so
        /// typeof(Type) below names the row class.
        /// </summary>
        private IEnumerable<Type> readFile<Type>(string fileName, UdtIOProjectBukenInf buken)
            where Type : KUserDataTypeBase
        {
            // 物件情報なしの場合、ファイル名の物件番号抜け
            // 古い物件情報扱い
            String prefix;
            if (isOldFile)
            {
                prefix = string.Empty;
            }
            else if (buken.BUKEN_NO == null)
            {
                prefix = string.Empty;
            }
            else
            {
                prefix = buken.BUKEN_NO.ToString();
            }

            var fileName2 = new FileInfo(Path.Combine(this.dataDirectory.FullName, fileName + prefix + ".xml"));

            if (!fileName2.Exists)
            {
                // An absent file is a normal case: the readers then skip appendData because the
                // array is empty.
                return new Type[] { };
            }

            // 物件情報が存在しない場合は、旧物件情報とみなして
            // 独自処理で旧インポートを行う。
            if (buken.BUKEN_NO == null)
            {
                // Old-format mode starts only when a file is found under the no-number name for a
                // buken without BUKEN_NO. Nothing in this class sets isOldFile back to false, so
                // later readFile calls on the instance also drop the number.
                this.isOldFile = true;
            }

            IEnumerable<Type> temp;
            using (var xmlReader = new XmlTextReader(fileName2.FullName))
            {
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                // The file's root must be the XmlSerializer form of an array of the row type. The
                // as-cast to IEnumerable succeeds for that array.
                var serializer = new XmlSerializer(typeof(Type[]));

                temp = serializer.Deserialize(xmlReader) as IEnumerable<Type>;
            }

            if (isOldFile)
            {
                #region 物件番号が存在するのかを確認する

                //物件番号が存在するのかを確認する
                var propInfBukenNo = typeof(Type).GetProperty(BUKEN_NO);
                if (propInfBukenNo != null)
                {
                    // For example, with list numbers 1, none and 3, this array is {1, 3}: a row
                    // with BUKEN_NO 3 is kept and one with BUKEN_NO 2 is dropped. The property
                    // value is compared as int?, and a row whose BUKEN_NO is null is dropped
                    // because the array holds only set values.
                    var bukenNoCollection = this.projectBukenInf
                        .Select(item => item)
                        .Where(item => ((UdtIOProjectBukenInf)item).BUKEN_NO.HasValue)
                        .Select(item => ((UdtIOProjectBukenInf)item).BUKEN_NO)
                        .ToArray();
                    // ToArray evaluates the filter once, so the readers' later Any and foreach
                    // passes do not repeat the reflection calls.
                    return temp
                        .Where(item => bukenNoCollection.Contains((int?)propInfBukenNo.GetValue(item)))
                        .ToArray();
                }
                else
                {
                    return null;
                }

                #endregion 物件番号が存在するのかを確認する
            }
            else
            {
                // A new-format file holds only one buken's rows, so its rows are returned without
                // filtering.
                return temp;
            }
        }

        /// <summary>
        /// Clears LOGIN_ID on every row and, unless keisanKeihiKeep is true, sets KEISAN_KEIHI_KBN
        /// to 0 before staging. As the first entry of the chain, it also serves as the old-format
        /// probe in readEachFile.
        /// </summary>
        private void readUchiwakeInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtUchiwakeInf>("UdtUchiwakeInf", buken);

            if (param.Any())
            {
                // param is an array returned by readFile, so these edits change the same objects
                // that appendData then sends.
                foreach (var item in param)
                {
                    //ログインIDはクリアする
                    item.LOGIN_ID = null;

                    // Comparing with true treats both null and false as "do not keep".
                    if (this.keisanKeihiKeep != true)
                    {
                        item.KEISAN_KEIHI_KBN = 0;
                    }
                }

                var temp = new WsProjectBukenImport()
                {
                    UchiwakeInf = param
                };

                // The bool result is not used here. A failure still stops the import, because
                // appendData records it in appendError and the flush loop checks that flag.
                this.appendData(temp);
            }
        }

        /// <summary>
        /// Sets UCHI_TN_KOTEI_FLG to false on every row unless tankaKoteiKeep is true, so by
        /// default no imported row keeps its unit-price fixed flag.
        /// </summary>
        private void readUchiwakeDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtUchiwakeDetail>("UdtUchiwakeDetail", buken);

            //単価固定フラグを保持しない場合はＯＦＦにする。
            if (param.Any())
            {
                foreach (var item in param)
                {
                    if (this.tankaKoteiKeep != true)
                    {
                        item.UCHI_TN_KOTEI_FLG = false;
                    }
                }

                var temp = new WsProjectBukenImport()
                {
                    UchiwakeDetail = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Like most readers below, this one only passes the file's rows on. They go to appendData
        /// in a WsProjectBukenImport in which only this one list is set. A missing or empty file
        /// means no database call for this table.
        /// </summary>
        private void readUchiwakeTekiyo(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtUchiwakeTekiyo>("UdtUchiwakeTekiyo", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    UchiwakeTekiyo = param
                };

                this.appendData(temp);
            }
        }

        private void readUchiwakeKeihiInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtUchiwakeKeihiInf>("UdtUchiwakeKeihiInf", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    UchiwakeKeihiInf = param
                };

                this.appendData(temp);
            }
        }

        private void readMeisaiInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMeisaiInf>("UdtMeisaiInf", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    MeisaiInf = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// The file read is UdtKyouryokuGyousha, without the Mst of the method name. Where this
        /// method sits in the class does not matter; readEachFile decides when it runs, near the
        /// end of the chain.
        /// </summary>
        private void readMstKyouryokuGyousha(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtKyouryokuGyousha>("UdtKyouryokuGyousha", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    KyouryokuGyousha = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// The DALRIVO readers and readMstTou put their rows in properties that start with a
        /// lower-case letter. appendData sends each of them under the Udt name of its file, e.g.
        /// UdtUchiwakeDALRIVOBiko.
        /// </summary>
        private void readUchiwakeDALRIVOBiko(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtUchiwakeDALRIVOBiko>("UdtUchiwakeDALRIVOBiko", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    uchiwakeDALRIVOBiko = param
                };

                this.appendData(temp);
            }
        }

        private void readMeisaiDALRIVOBiko(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMeisaiDALRIVOBiko>("UdtMeisaiDALRIVOBiko", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    meisaiDALRIVOBiko = param
                };

                this.appendData(temp);
            }
        }

        private void readBukenDALRIVOInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtBukenDALRIVOInf>("UdtBukenDALRIVOInf", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    bukenDALRIVOInf = param
                };

                this.appendData(temp);
            }
        }

        private void readMstTou(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMstTou>("UdtMstTou", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    mstTou = param
                };

                this.appendData(temp);
            }
        }

        private void readProjectDALRIVOInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtProjectDALRIVOInf>("UdtProjectDALRIVOInf", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    projectDALRIVOInf = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Despite the method name, the file and row type are UdtOneClickLCASetting. The rows go in
        /// the OneCickLCASetting property, spelled as it stands there.
        /// </summary>
        private void readMeisaiLca(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtOneClickLCASetting>("UdtOneClickLCASetting", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    OneCickLCASetting = param
                };

                this.appendData(temp);
            }
        }

        private void readMeisaiDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMeisaiDetail>("UdtMeisaiDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    MeisaiDetail = param
                };

                this.appendData(temp);
            }
        }

        private void readMeisaiTekiyo(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMeisaiTekiyo>("UdtMeisaiTekiyo", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    MeisaiTekiyo = param
                };

                this.appendData(temp);
            }
        }

        private void readKohiDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtKohiDetail>("UdtKohiDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    KohiDetail = param
                };

                this.appendData(temp);
            }
        }

        private void readIshikiDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtIshikiDetail>("UdtIshikiDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    IshikiDetail = param
                };

                this.appendData(temp);
            }
        }

        private void readLinkMeisaiInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtLinkMeisaiInf>("UdtLinkMeisaiInf", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    LinkMeisaiInf = param
                };

                this.appendData(temp);
            }
        }

        private void readLinkMeisaiDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtLinkMeisaiDetail>("UdtLinkMeisaiDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    LinkMeisaiDetail = param
                };

                this.appendData(temp);
            }
        }

        private void readLinkMeisaiTekiyo(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtLinkMeisaiTekiyo>("UdtLinkMeisaiTekiyo", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    LinkMeisaiTekiyo = param
                };

                this.appendData(temp);
            }
        }

        private void readYotosekoBugakariB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtYotosekoBugakariB>("UdtYotosekoBugakariB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    YotoSekoBugakariB = param
                };

                this.appendData(temp);
            }
        }

        private void readSetsubiIkatsuB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSetsubiIkatsuB>("UdtSetsubiIkatsuB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SetsubiIkatsuB = param
                };

                this.appendData(temp);
            }
        }

        private void readSizeTankaB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSizeTankaB>("UdtSizeTankaB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SizeTankaB = param
                };

                this.appendData(temp);
            }
        }

        private void readRomuTankaB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtRomuTankaB>("UdtRomuTankaB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    RomuTankaB = param
                };

                this.appendData(temp);
            }
        }

        private void readMakerKakeRtB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMakerKakeRtB>("UdtMakerKakeRtB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    MakerKakeRtB = param
                };

                this.appendData(temp);
            }
        }

        private void readIshikiB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtIshikiB>("UdtIshikiB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    IshikiB = param
                };

                this.appendData(temp);
            }
        }

        private void readKeihiB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtKeihiB>("UdtKeihiB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    KeihiB = param
                };

                this.appendData(temp);
            }
        }

        private void readInjijunB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtInjijunB>("UdtInjijunB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    InjijunB = param
                };

                this.appendData(temp);
            }
        }

        private void readDannetsuTosoB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtDannetsuTosoB>("UdtDannetsuTosoB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    DannetsuTosoB = param
                };

                this.appendData(temp);
            }
        }

        private void readIshikiShuyakuB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtIshikiShuyakuB>("UdtIshikiShuyakuB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    IshikiShuyakuB = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Rows go into KaisoHasuChoseiB, which appendData sends under the UdtKaisoHasuB parameter
        /// name, matching the file name rather than the property.
        /// </summary>
        private void readKaisoHasuB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtKaisoHasuB>("UdtKaisoHasuB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    KaisoHasuChoseiB = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Rows are stored in IshikiHaseiSeigyoB and sent as UdtIshikiSeigyoB.
        /// </summary>
        private void readIshikiSeigyoB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtIshikiSeigyoB>("UdtIshikiSeigyoB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    IshikiHaseiSeigyoB = param
                };

                this.appendData(temp);
            }
        }

        private void readKingakuTaishogaiB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtKingakuTaishogaiB>("UdtKingakuTaishogaiB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    KingakuTaishogaiB = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Rows are stored in SizeIshikiKakeRtB and sent as UdtSizeIshikiKakeB.
        /// </summary>
        private void readSizeIshikiKakeB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSizeIshikiKakeB>("UdtSizeIshikiKakeB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SizeIshikiKakeRtB = param
                };

                this.appendData(temp);
            }
        }

        private void readYakanKbnB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtYakanKbnB>("UdtYakanKbnB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    YakanKbnB = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Rows are stored in UchiwakeRomuTanka and sent as UdtUchiwakeRomuInf.
        /// </summary>
        private void readUchiwakeRomuInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtUchiwakeRomuInf>("UdtUchiwakeRomuInf", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    UchiwakeRomuTanka = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Rewrites two fields before staging, but only when kakudoCnvFlg is true, and
        /// ImportProjectBuken_OPCD6 is the only shown caller that sets it. Otherwise the rows pass
        /// through unchanged.
        /// </summary>
        private void readKagami(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtKagami>("UdtKagami", buken);

            if (param.Any())
            {
                //角度記号の変換　C050はC060に C000は空白に
                foreach (var item in param)
                {
                    // A null flag counts as off, the same as false.
                    if (kakudoCnvFlg != null && kakudoCnvFlg == true)
                    {
                        if (item.KOKI_5 == "C050")
                        {
                            item.KOKI_5 = "C060";
                        }
                        else if (item.KOKI_5 == "C000")
                        {
                            item.KOKI_5 = string.Empty;
                        }
                        // This assignment sits outside the KOKI_5 branches, so every row gets the
                        // fixed text whenever the flag is on. For example, a row whose KOKI_5 is
                        // neither of the two codes keeps its KOKI_5 but still has KOJI_GAIYO_2
                        // replaced.
                        item.KOJI_GAIYO_2 = "見積作成者";
                    }
                }

                var temp = new WsProjectBukenImport()
                {
                    Kagami = param
                };

                this.appendData(temp);
            }
        }

        private void readYokosho(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtYokosho>("UdtYokosho", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    Yokosho = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Rows are stored in YokoshoDetail. The parameter name UdtYokoDetail matches the file
        /// name.
        /// </summary>
        private void readYokoDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtYokoDetail>("UdtYokoDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    YokoshoDetail = param
                };

                this.appendData(temp);
            }
        }

        private void readBukenSetei(UdtIOProjectBukenInf projectBuken)
        {
            var param = this.readFile<UdtBukenSetei>("UdtBukenSetei", projectBuken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    BukenSetei = param
                };

                this.appendData(temp);
            }
        }

        private void readBukenSeteiDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtBukenSeteiDetail>("UdtBukenSeteiDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    BukenSeteiDetail = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Fills a missing DISP_NO from SHOSHIKI_NO. For example, a row with SHOSHIKI_NO 4 and no
        /// DISP_NO is staged with DISP_NO 4; rows that have a DISP_NO keep it.
        /// </summary>
        private void readPrintSetei(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtPrintSetei>("UdtPrintSetei", buken);

            if (param.Any())
            {
                //表示順が未設定の場合は書式番号を設定
                var foundNullCollection = param
                    .Where(item => !item.DISP_NO.HasValue);
                // The Where is lazy and is enumerated once here. The edited objects are the same
                // ones held in param, so appendData sends the filled values.
                foreach (var item in foundNullCollection)
                {
                    item.DISP_NO = item.SHOSHIKI_NO;
                }

                var temp = new WsProjectBukenImport()
                {
                    PrintSetei = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Fills a missing DISP_NO from MOTO_TEI_KBN and a missing SELECT_FLG with false; rows with
        /// values keep them. Each pass touches only rows that lack its own field, so the two passes
        /// do not affect each other.
        /// </summary>
        private void readPrintSeteiDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtPrintSeteiDetail>("UdtPrintSeteiDetail", buken);

            if (param.Any())
            {
                var foundNullCollection = param
                    .Where(item => !item.DISP_NO.HasValue);
                foreach (var item in foundNullCollection)
                {
                    item.DISP_NO = item.MOTO_TEI_KBN;
                }

                var foundNullCollection2 = param
                    .Where(item => !item.SELECT_FLG.HasValue);
                foreach (var item in foundNullCollection2)
                {
                    item.SELECT_FLG = false;
                }

                var temp = new WsProjectBukenImport()
                {
                    PrintSeteiDetail = param
                };

                this.appendData(temp);
            }
        }

        private void readPrintKaisoSetei(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtPrintKaisoSetei>("UdtPrintKaisoSetei", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    PrintKaisoSetei = param
                };

                this.appendData(temp);
            }
        }

        private void readPrintBikoSetei(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtPrintBikoSetei>("UdtPrintBikoSetei", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    PrintBikoSetei = param
                };

                this.appendData(temp);
            }
        }

        private void readPrintIshikiSetei(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtPrintIshikiSetei>("UdtPrintIshikiSetei", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    PrintIshikiSetei = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Reads the UdtShitamitsumoriGyoshaToroku file into ShitamitsumoriGyosha.
        /// </summary>
        private void readShitamitsumoriGyosha(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtShitamitsumoriGyoshaToroku>("UdtShitamitsumoriGyoshaToroku", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    ShitamitsumoriGyosha = param
                };

                this.appendData(temp);
            }
        }

        private void readHyoshiList(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtHyoshiList>("UdtHyoshiList", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    HyoshiList = param
                };

                this.appendData(temp);
            }
        }

        private void readHyoshiInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtHyoshiInf>("UdtHyoshiInf", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    HyoshiInf = param
                };

                this.appendData(temp);
            }
        }

        private void readHyoshiDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtHyoshiDetail>("UdtHyoshiDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    HyoshiDetail = param
                };

                this.appendData(temp);
            }
        }

        private void readHyoshiTekiyo(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtHyoshiTekiyo>("UdtHyoshiTekiyo", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    HyoshiTekiyo = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// The file and row type carry a Mst prefix that the method name lacks. The same holds for
        /// readUchiwakeKigo.
        /// </summary>
        private void readBangoType(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMstBangoType>("UdtMstBangoType", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    BangoType = param
                };

                this.appendData(temp);
            }
        }

        private void readUchiwakeKigo(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMstUchiwakeKigo>("UdtMstUchiwakeKigo", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    UchiwakeKigo = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Fills flags in the unit rows when some of them lack KEN_SHOSU_UMU_FLG. If any row lacks
        /// it and readTaniList returns a list, every row is rebuilt. TANI_LANG2_NM and both SHOSU
        /// flags come from the server row with the same TANI_NM, and the other copied fields come
        /// from the file; with no match, TANI_NM becomes TANI_LANG2_NM and the flags become false.
        /// If no row lacks the flag, or readTaniList returns null, rows are staged as read.
        /// </summary>
        private void readTani(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtTani>("UdtTani", buken);

            //物件別の単位の数値フラグが存在しない場合の対応
            var inputData = param.Where(x => x.KEN_SHOSU_UMU_FLG == null).ToArray();
            if (inputData.Count() > 0)
            {
                // Called only when a row lacks the flag, so a package whose unit rows all have it
                // makes no extra database call.
                var taniList = readTaniList();

                if (taniList != null)
                {
                    // An inner join on TANI_NM: file rows with no server entry of the same name
                    // produce no entry, and a name found several times on the server produces
                    // several.
                    var temp = param.Join(
                        taniList, // 2つ目のシーケンス
                        x => x.TANI_NM, // 1つ目のシーケンスの抽出するキー
                        y => y.TANI_NM, // 2つ目のシーケンスの抽出するキー
                        (x, y) => new
                        {
                            TANI_CD = x.TANI_CD,
                            TANI_LANG2_NM = y.TANI_LANG2_NM,
                            KEN_SHOSU_UMU_FLG = y.KEN_SHOSU_UMU_FLG,
                            SET_SHOSU_UMU_FLG = y.SET_SHOSU_UMU_FLG
                        }).ToArray();

                    List<UdtTani> list = new List<UdtTani>();

                    // Every row is rebuilt, including rows that already had KEN_SHOSU_UMU_FLG, so
                    // their flags are replaced by the server values or by false.
                    foreach (var input in param)
                    {
                        UdtTani select = new UdtTani();
                        select.BUKEN_NO = input.BUKEN_NO;
                        select.TANI_CD = input.TANI_CD;
                        select.TANI_NM = input.TANI_NM;
                        // The lookup is by TANI_CD and takes the first joined entry. For example,
                        // a file row with TANI_CD 3 whose TANI_NM matches a server entry with a
                        // true KEN flag gets true. A row whose name the server lacks gets null
                        // here and false just below.
                        select.TANI_LANG2_NM = temp.Where(x => x.TANI_CD == select.TANI_CD).Select(x => x.TANI_LANG2_NM).FirstOrDefault();
                        select.KEN_SHOSU_UMU_FLG = temp.Where(x => x.TANI_CD == select.TANI_CD).Select(x => x.KEN_SHOSU_UMU_FLG).FirstOrDefault();
                        select.SET_SHOSU_UMU_FLG = temp.Where(x => x.TANI_CD == select.TANI_CD).Select(x => x.SET_SHOSU_UMU_FLG).FirstOrDefault();
                        // The file's own TANI_LANG2_NM is not copied. Without a server match, the
                        // name falls back to TANI_NM.
                        select.TANI_LANG2_NM = select.TANI_LANG2_NM == null ? input.TANI_NM : select.TANI_LANG2_NM;
                        select.KEN_SHOSU_UMU_FLG = select.KEN_SHOSU_UMU_FLG == null ? false : select.KEN_SHOSU_UMU_FLG;
                        select.SET_SHOSU_UMU_FLG = select.SET_SHOSU_UMU_FLG == null ? false : select.SET_SHOSU_UMU_FLG;
                        select.SIM_SU_RT_UMU_FLG = input.SIM_SU_RT_UMU_FLG;
                        select.KEN_DISP_NO = input.KEN_DISP_NO;
                        select.SET_DISP_NO = input.SET_DISP_NO;
                        select.TANKA_INJI_FLG = input.TANKA_INJI_FLG;
                        select.CREATE_LOGIN_ID = input.CREATE_LOGIN_ID;
                        select.CREATE_DT = input.CREATE_DT;
                        select.CREATE_PG = input.CREATE_PG;
                        select.UPDATE_LOGIN_ID = input.UPDATE_LOGIN_ID;
                        select.UPDATE_DT = input.UPDATE_DT;
                        select.UPDATE_PG = input.UPDATE_PG;

                        list.Add(select);
                    }

                    // param now refers to the rebuilt list, which is what gets staged below.
                    param = list;
                }
            }

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    Tani = param
                };

                this.appendData(temp);
            }
        }

        private void readHasuKbn(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtHasuKbn>("UdtHasuKbn", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    HasuKbn = param
                };

                this.appendData(temp);
            }
        }

        private void readHasuKbnDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtHasuKbnDetail>("UdtHasuKbnDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    HasuKbnDetail = param
                };

                this.appendData(temp);
            }
        }

        private void readSokatsuUchiwake(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSokatsuUchiwake>("UdtSokatsuUchiwake", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SokatsuUchiwake = param
                };

                this.appendData(temp);
            }
        }

        private void readSokatsuHeiretsu(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSokatsuHeiretsu>("UdtSokatsuHeiretsu", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SokatsuHeiretsu = param
                };

                this.appendData(temp);
            }
        }

        private void readSokatsuTou(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSokatsuTou>("UdtSokatsuTou", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SokatsuTou = param
                };

                this.appendData(temp);
            }
        }

        private void readSokatsuTouUchiwake(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSokatsuTouUchiwake>("UdtSokatsuTouUchiwake", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SokatsuTouUchiwake = param
                };

                this.appendData(temp);
            }
        }

        private void readSokatsuHeiUchiKg(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSokatsuHeiUchiKg>("UdtSokatsuHeiUchiKg", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SokatsuHeiUchiKg = param
                };

                this.appendData(temp);
            }
        }

        private void readSokatsuTouUchiKg(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSokatsuTouUchiKg>("UdtSokatsuTouUchiKg", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SokatsuTouUchiKg = param
                };

                this.appendData(temp);
            }
        }

        private void readDatJoken(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtDatJoken>("UdtDatJoken", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    DatJoken = param
                };

                this.appendData(temp);
            }
        }

        private void readDatJokenDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtDatJokenDetail>("UdtDatJokenDetail", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    DatJokenDetail = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Reads UdtMstTeiKakeritsuB into TeikakeB, which is sent under the UdtMstTeiKakeritsuB
        /// parameter.
        /// </summary>
        private void readTeikakeB(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMstTeiKakeritsuB>("UdtMstTeiKakeritsuB", buken);

            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    TeikakeB = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Sets MEI_TN_KOTEI_FLG to false on every row unless tankaKoteiKeep is true, following the
        /// same rule as readUchiwakeDetail.
        /// </summary>
        private void readMeisaiFuzokuDetail(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtMeisaiFuzokuDetail>("UdtMeisaiFuzokuDetail", buken);
            // An empty array skips both the flag edit and the staging call.
            if (param.Any())
            {
                //単価固定フラグを保持しない場合はＯＦＦにする。
                if (param.Any())
                {
                    foreach (var item in param)
                    {
                        if (this.tankaKoteiKeep != true)
                        {
                            item.MEI_TN_KOTEI_FLG = false;
                        }
                    }
                }
                var temp = new WsProjectBukenImport()
                {
                    MeisaiFuzokuDetail = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Reads UdtSetsubiSimulationInf into SetsubiSimulation.
        /// </summary>
        private void readSetsubiSimulation(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtSetsubiSimulationInf>("UdtSetsubiSimulationInf", buken);
            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SetsubiSimulation = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Reads UdtShokeihiShosai into ShokeihiShosai.
        /// </summary>
        private void readSetsubiShokeihi(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtShokeihiShosai>("UdtShokeihiShosai", buken);
            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    ShokeihiShosai = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// 設備シミュレーション原価集計読込
        /// </summary>
        /// <param name="buken">物件情報</param>
        private void readSetsubiGenkaShukei(UdtIOProjectBukenInf buken)
        {
            // Reads UdtIOSimulationGenkashukeiT into SetsubiGenkaShukei.
            var param = this.readFile<UdtIOSimulationGenkashukeiT>("UdtIOSimulationGenkashukeiT", buken);
            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    SetsubiGenkaShukei = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// 内訳グループシミュレーション読込
        /// </summary>
        /// <param name="buken">物件情報</param>
        private void readUchiwakeGroupSimulation(UdtIOProjectBukenInf buken)
        {
            // Both group simulation readers use UdtGroupSimulationPrm rows. Only the file name and
            // the target property tell the uchiwake set and the buken set apart.
            var param = this.readFile<UdtGroupSimulationPrm>("UdtUchiwakeGroupSimulation", buken);
            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    UchiwakeGroupSimulation = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// 物件グループシミュレーション読込
        /// </summary>
        /// <param name="buken">物件情報</param>
        private void readBukenGroupSimulation(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtGroupSimulationPrm>("UdtBukenGroupSimulation", buken);
            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    BukenGroupSimulation = param
                };

                this.appendData(temp);
            }
        }

        /// <summary>
        /// Reads the UdtVersionNo file as UdtKeyNoPrm rows, the same row type that getSeiriNo
        /// receives, into VersionNoList.
        /// </summary>
        private void readVersionInf(UdtIOProjectBukenInf buken)
        {
            var param = this.readFile<UdtKeyNoPrm>("UdtVersionNo", buken);
            if (param.Any())
            {
                var temp = new WsProjectBukenImport()
                {
                    VersionNoList = param
                };
                this.appendData(temp);
            }
        }

        /// <summary>
        /// サーバーから次の整理番号を取得
        /// </summary>
        /// <returns>成功した場合はtrue失敗した場合はfalse</returns>
        private bool getSeiriNo()
        {
            // Only an NG return value counts as failure here, while appendData and flush require
            // exactly OK. An empty result also fails. If several rows come back, the first row's
            // SERCHKEY_NO becomes seiriNo.
            using (var db = this.getDataBaseAccess(
                typeof(ImportProjectBukenII_GetSeiriNo).Name,
                "getSeiriNo"))
            {
                var param = db.ExecProcedure<UdtKeyNoPrm>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NG)
                {
                    return false;
                }

                if (param.Count() == 0)
                {
                    return false;
                }

                this.seiriNo = param.First().SERCHKEY_NO;

                return true;
            }
        }

        /// <summary>
        /// サーバーへのデータの追加を行う　整理番号をキーにレコードを作成する
        /// </summary>
        /// <param name="importTarget">追加対象のオブジェクト</param>
        /// <returns>成功した場合はtrue 失敗した場合はfalse</returns>
        private bool appendData(WsProjectBukenImport importTarget)
        {
            // Every call sends the full set of table-valued parameters, one per table, whatever
            // the caller filled. Lists left unset in importTarget are converted from whatever
            // WsProjectBukenImport holds by default. All rows are keyed by seiriNo. Exactly OK
            // returns true; any other value sets appendError and returns false.
            using (var db = this.getDataBaseAccess(
                typeof(ImportProjectBukenII_AppendData).Name,
                "appendData"))
            {
                // getSeiriNo has to set seiriNo first. Every staging call and the later flush
                // share this key.
                db.SetParam("SeiriNo", SqlDbType.BigInt, this.seiriNo);
                // The project record is wrapped in a one-element array, also on the per-table
                // calls where ProjectInf was not set.
                db.SetParam("UdtProjectInf", SqlDbType.Structured, (new UdtProjectInf[] { importTarget.ProjectInf }).List2DataTable());
                // ImportList is cast to the base row type, and a null list is replaced by an empty
                // array so that the parameter is still sent.
                db.SetParam("UdtIOProjectBukenInf", SqlDbType.Structured, ((IEnumerable<UdtIOProjectBukenInf>)importTarget.ImportList ?? new UdtIOProjectBukenInf[] { }).AsEnumerable().List2DataTable());
                db.SetParam("UdtUchiwakeInf", SqlDbType.Structured, importTarget.UchiwakeInf.List2DataTable());
                db.SetParam("UdtUchiwakeDetail", SqlDbType.Structured, importTarget.UchiwakeDetail.List2DataTable());
                db.SetParam("UdtUchiwakeTekiyo", SqlDbType.Structured, importTarget.UchiwakeTekiyo.List2DataTable());
                db.SetParam("UdtUchiwakeKeihiInf", SqlDbType.Structured, importTarget.UchiwakeKeihiInf.List2DataTable());
                db.SetParam("UdtMeisaiInf", SqlDbType.Structured, importTarget.MeisaiInf.List2DataTable());
                db.SetParam("UdtMeisaiDetail", SqlDbType.Structured, importTarget.MeisaiDetail.List2DataTable());
                db.SetParam("UdtMeisaiTekiyo", SqlDbType.Structured, importTarget.MeisaiTekiyo.List2DataTable());
                db.SetParam("UdtKohiDetail", SqlDbType.Structured, importTarget.KohiDetail.List2DataTable());
                db.SetParam("UdtIshikiDetail", SqlDbType.Structured, importTarget.IshikiDetail.List2DataTable());
                db.SetParam("UdtLinkMeisaiInf", SqlDbType.Structured, importTarget.LinkMeisaiInf.List2DataTable());
                db.SetParam("UdtLinkMeisaiDetail", SqlDbType.Structured, importTarget.LinkMeisaiDetail.List2DataTable());
                db.SetParam("UdtLinkMeisaiTekiyo", SqlDbType.Structured, importTarget.LinkMeisaiTekiyo.List2DataTable());
                db.SetParam("UdtYotosekoBugakariB", SqlDbType.Structured, importTarget.YotoSekoBugakariB.List2DataTable());
                db.SetParam("UdtSetsubiIkatsuB", SqlDbType.Structured, importTarget.SetsubiIkatsuB.List2DataTable());
                db.SetParam("UdtSizeTankaB", SqlDbType.Structured, importTarget.SizeTankaB.List2DataTable());
                db.SetParam("UdtRomuTankaB", SqlDbType.Structured, importTarget.RomuTankaB.List2DataTable());
                db.SetParam("UdtMakerKakeRtB", SqlDbType.Structured, importTarget.MakerKakeRtB.List2DataTable());
                db.SetParam("UdtIshikiB", SqlDbType.Structured, importTarget.IshikiB.List2DataTable());
                db.SetParam("UdtKeihiB", SqlDbType.Structured, importTarget.KeihiB.List2DataTable());
                db.SetParam("UdtInjijunB", SqlDbType.Structured, importTarget.InjijunB.List2DataTable());
                db.SetParam("UdtDannetsuTosoB", SqlDbType.Structured, importTarget.DannetsuTosoB.List2DataTable());
                db.SetParam("UdtIshikiShuyakuB", SqlDbType.Structured, importTarget.IshikiShuyakuB.List2DataTable());
                // Parameter names follow the XML file and type names, not always the property
                // names; for example, KaisoHasuChoseiB goes as UdtKaisoHasuB.
                db.SetParam("UdtKaisoHasuB", SqlDbType.Structured, importTarget.KaisoHasuChoseiB.List2DataTable());
                db.SetParam("UdtIshikiSeigyoB", SqlDbType.Structured, importTarget.IshikiHaseiSeigyoB.List2DataTable());
                db.SetParam("UdtKingakuTaishogaiB", SqlDbType.Structured, importTarget.KingakuTaishogaiB.List2DataTable());
                db.SetParam("UdtSizeIshikiKakeB", SqlDbType.Structured, importTarget.SizeIshikiKakeRtB.List2DataTable());
                db.SetParam("UdtYakanKbnB", SqlDbType.Structured, importTarget.YakanKbnB.List2DataTable());
                db.SetParam("UdtUchiwakeRomuInf", SqlDbType.Structured, importTarget.UchiwakeRomuTanka.List2DataTable());
                db.SetParam("UdtBukenSetei", SqlDbType.Structured, importTarget.BukenSetei.List2DataTable());
                db.SetParam("UdtBukenSeteiDetail", SqlDbType.Structured, importTarget.BukenSeteiDetail.List2DataTable());
                db.SetParam("UdtShitamitsumoriGyoshaToroku", SqlDbType.Structured, importTarget.ShitamitsumoriGyosha.List2DataTable());
                db.SetParam("UdtPrintSetei", SqlDbType.Structured, importTarget.PrintSetei.List2DataTable());
                db.SetParam("UdtPrintSeteiDetail", SqlDbType.Structured, importTarget.PrintSeteiDetail.List2DataTable());
                db.SetParam("UdtPrintKaisoSetei", SqlDbType.Structured, importTarget.PrintKaisoSetei.List2DataTable());
                db.SetParam("UdtPrintBikoSetei", SqlDbType.Structured, importTarget.PrintBikoSetei.List2DataTable());
                db.SetParam("UdtPrintIshikiSetei", SqlDbType.Structured, importTarget.PrintIshikiSetei.List2DataTable());
                db.SetParam("UdtKagami", SqlDbType.Structured, importTarget.Kagami.List2DataTable());
                db.SetParam("UdtYokosho", SqlDbType.Structured, importTarget.Yokosho.List2DataTable());
                db.SetParam("UdtYokoDetail", SqlDbType.Structured, importTarget.YokoshoDetail.List2DataTable());
                db.SetParam("UdtHyoshiList", SqlDbType.Structured, importTarget.HyoshiList.List2DataTable());
                db.SetParam("UdtHyoshiInf", SqlDbType.Structured, importTarget.HyoshiInf.List2DataTable());
                db.SetParam("UdtHyoshiDetail", SqlDbType.Structured, importTarget.HyoshiDetail.List2DataTable());
                db.SetParam("UdtHyoshiTekiyo", SqlDbType.Structured, importTarget.HyoshiTekiyo.List2DataTable());
                db.SetParam("UdtMstBangoType", SqlDbType.Structured, importTarget.BangoType.List2DataTable());
                db.SetParam("UdtMstUchiwakeKigo", SqlDbType.Structured, importTarget.UchiwakeKigo.List2DataTable());
                db.SetParam("UdtTani", SqlDbType.Structured, importTarget.Tani.List2DataTable());
                db.SetParam("UdtHasuKbn", SqlDbType.Structured, importTarget.HasuKbn.List2DataTable());
                db.SetParam("UdtHasuKbnDetail", SqlDbType.Structured, importTarget.HasuKbnDetail.List2DataTable());
                db.SetParam("UdtSokatsuUchiwake", SqlDbType.Structured, importTarget.SokatsuUchiwake.List2DataTable());
                db.SetParam("UdtSokatsuHeiretsu", SqlDbType.Structured, importTarget.SokatsuHeiretsu.List2DataTable());
                db.SetParam("UdtSokatsuTou", SqlDbType.Structured, importTarget.SokatsuTou.List2DataTable());
                db.SetParam("UdtSokatsuTouUchiwake", SqlDbType.Structured, importTarget.SokatsuTouUchiwake.List2DataTable());
                db.SetParam("UdtSokatsuHeiUchiKg", SqlDbType.Structured, importTarget.SokatsuHeiUchiKg.List2DataTable());
                db.SetParam("UdtSokatsuTouUchiKg", SqlDbType.Structured, importTarget.SokatsuTouUchiKg.List2DataTable());
                db.SetParam("UdtDatJoken", SqlDbType.Structured, importTarget.DatJoken.List2DataTable());
                db.SetParam("UdtDatJokenDetail", SqlDbType.Structured, importTarget.DatJokenDetail.List2DataTable());
                db.SetParam("UdtMstTeiKakeritsuB", SqlDbType.Structured, importTarget.TeikakeB.List2DataTable());
                db.SetParam("UdtMeisaiFuzokuDetail", SqlDbType.Structured, importTarget.MeisaiFuzokuDetail.List2DataTable());
                db.SetParam("UdtSetsubiSimulationInf", SqlDbType.Structured, importTarget.SetsubiSimulation.List2DataTable());
                db.SetParam("UdtShokeihiShosai", SqlDbType.Structured, importTarget.ShokeihiShosai.List2DataTable());
                db.SetParam("UdtIOSimulationGenkashukeiT", SqlDbType.Structured, importTarget.SetsubiGenkaShukei.List2DataTable());
                db.SetParam("UdtUchiwakeGroupSimulation", SqlDbType.Structured, importTarget.UchiwakeGroupSimulation.List2DataTable());
                db.SetParam("UdtBukenGroupSimulation", SqlDbType.Structured, importTarget.BukenGroupSimulation.List2DataTable());
                db.SetParam("UdtVersionNo", SqlDbType.Structured, importTarget.VersionNoList.List2DataTable());
                db.SetParam("UdtKyouryokuGyousha", SqlDbType.Structured, importTarget.KyouryokuGyousha.List2DataTable());
                db.SetParam("UdtUchiwakeDALRIVOBiko", SqlDbType.Structured, importTarget.uchiwakeDALRIVOBiko.List2DataTable());
                db.SetParam("UdtMeisaiDALRIVOBiko", SqlDbType.Structured, importTarget.meisaiDALRIVOBiko.List2DataTable());
                db.SetParam("UdtBukenDALRIVOInf", SqlDbType.Structured, importTarget.bukenDALRIVOInf.List2DataTable());
                db.SetParam("UdtMstTou", SqlDbType.Structured, importTarget.mstTou.List2DataTable());
                db.SetParam("UdtProjectDALRIVOInf", SqlDbType.Structured, importTarget.projectDALRIVOInf.List2DataTable());
                db.SetParam("UdtOneClickLCASetting", SqlDbType.Structured, importTarget.OneCickLCASetting.List2DataTable());
                // ReturnValue is read only after ExecProcedure has run.
                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    return true;
                }
                else
                {
                    // The flag stays set for the rest of the import, so a failure in any reader
                    // makes the flush loop stop.
                    this.appendError = true;
                    return false;
                }
            }
        }

        /// <summary>
        /// サーバーに反映したデータを物件に
        /// </summary>
        /// <returns></returns>
        private bool flush()
        {
            // Runs the flush procedure for everything staged under seiriNo and passes
            // existsFuzokuTankaNm as ExistsFuzokuTankaKg. Exactly OK gives true. Unlike
            // appendData, a failure here does not touch appendError; the caller checks the
            // returned value instead.
            using (var db = this.getDataBaseAccess(
                typeof(ImportProjectBukenII_FlushData).Name,
                "flush"))
            {
                db.SetParam("SeiriNo", SqlDbType.BigInt, this.seiriNo);
                db.SetParam("ExistsFuzokuTankaKg", SqlDbType.Bit, this.existsFuzokuTankaNm);
                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 一時テーブルの削除
        /// </summary>
        /// <returns></returns>
        private bool deleteTmpTable()
        {
            // Calls the delete procedure for seiriNo. Exceptions are caught and turned into false,
            // so this call cannot throw out of the finally block of ImportProjectBuken.
            try
            {
                using (var db = this.getDataBaseAccess(
                    typeof(ImportProjectBukenII_DeleteTemp).Name,
                    "deleteTmpTable"))
                {
                    db.SetParam("SeiriNo", SqlDbType.BigInt, this.seiriNo);
                    db.ExecProcedure();

                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 単位一覧の取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstTani> readTaniList()
        {
            // Fetches the server list of TANI rows that readTani joins against. Any return value
            // other than OK gives null, and readTani then stages its rows unchanged.
            using (var db = this.getDataBaseAccess(
                typeof(ReadTaniList).Name,
                "readTaniList"))
            {
                IEnumerable<UdtMstTani> param = null;
                param = db.ExecProcedure<UdtMstTani>();
                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                {
                    return null;
                }
                return param;
            }
        }

        /// <summary>
        /// 個々のファイルに対して実行を行うコールバック
        /// </summary>
        /// <param name="buken">対象の物件情報</param>
        private delegate void FileReadCallback(UdtIOProjectBukenInf buken);
    }
}
