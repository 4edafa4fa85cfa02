/*
 * Server-side import that takes an uploaded import request, runs a shared preparation step, reads
 * a binary-serialized list of detail rows from Meisai.bin in the prepared data directory, and
 * passes that list to a send step specific to the format. Each public Write method follows the
 * same order: copy request settings into instance fields, build a BinaryFormatter with
 * ImportDataBinder, call doImportCommon, deserialize into the format's own collection field,
 * delete the temporary directory, then call the matching sendMeisaiData method. The send methods
 * take no arguments, so the collection and settings reach them only through the instance fields
 * set here. A failure in the common step or the send step sets an NG status and returns a null
 * response. Success sets WORK_END and returns the seiriNo field through returnResponse.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.IO;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Drawing.Text;
using System.Security.AccessControl;
using System.ServiceModel.Activation;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// データ取込クラス
    /// </summary>
    /// <history> 
    /// Ver001 000118B006-000 応急取得時出力仕様対応にて 新規作成
    /// </history>
    /// <createDate>2012.07.09</createDate>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class D000_DataImport : KServiceBase, ID000_DataImport
    {
        #region Const
        /// <summary>
        /// 作業ディレクトリ名　受信ファイル格納用
        /// </summary>
        private const string DIRECTORY_NAME_DATA = "Data";
        /// <summary>
        /// ZIP拡張子
        /// </summary>
        private const string EXT_ZIP = ".zip";
        #region 明細上限件数
        /// <summary>送り明細件数</summary>
        private const int SEND_MEISAI_COUNT = 10080;
        #endregion 明細上限件数
        #region CINET取込関連
        /// <summary>
        /// 明細数内訳区分
        /// 内訳無し
        /// </summary>
        private const int MEISAI_SU_UCHI_KBN_0 = 0;
        /// <summary>
        /// 明細数内訳区分
        /// 内訳アリ(個数は工事→内訳の順に設定)
        /// </summary>
        private const int MEISAI_SU_UCHI_KBN_2 = 2;
        /// <summary>
        /// 明細金額内訳区分
        /// 内訳無し
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_0 = 0;
        /// <summary>
        /// 明細金額内訳区分
        /// 代価アリ
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_3 = 3;
        /// <summary>
        /// 明細金額内訳区分
        /// 割掛明細アリ(個数は工事→割掛の順に設定)
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_5 = 5;
        /// <summary>
        /// 明細金額内訳区分
        /// 工事明細アリ(工事明細のみ)
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_6 = 6;
        /// <summary>
        /// 明細金額内訳区分
        /// 資材単価っ備考1アリ
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_10 = 10;
        /// <summary>
        /// 明細金額内訳区分
        /// 労務単価＆備考１アリ
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_11 = 11;
        /// <summary>
        /// 明細金額内訳区分
        /// 外注単価＆備考１アリ
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_12 = 12;
        /// <summary>
        /// 明細金額内訳区分
        /// 備考明細アリ
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_13 = 13;
        /// <summary>
        /// 明細金額内訳区分
        /// 2行摘要明細アリ
        /// </summary>
        private const int MEISAI_KIN_UCHI_KBN_14 = 14;
        /// <summary>
        /// 摘要改行区分 通常取込
        /// </summary>
        private const int TEKIYO_KAISHI_KBN_0 = 0;
        /// <summary>
        /// 摘要改行区分 摘要の改行を無視して取込
        /// </summary>
        private const int TEKIYO_KAISHI_KBN_1 = 1;
        /// <summary>
        /// 摘要改行区分 摘要の改行を＠に変換して取込
        /// </summary>
        private const int TEKIYO_KAISHI_KBN_2 = 2;
        /// <summary>
        /// 改行文字
        /// </summary>
        private const string STR_LF = "\n";
        /// <summary>
        /// タイトルの文字数(バイト)
        /// </summary>
        private const int LINE_BYTE_LENGTH_32 = 32;
        /// <summary>
        /// 備考の文字数(バイト)
        /// </summary>
        private const int LINE_BYTE_LENGTH_BIKO_20 = 20;
        #endregion CINET取込関連
        #region RIBC取込関連
        /// <summary>
        /// 明細属性区分　0：通常
        /// </summary>
        private const int MEISAI_ZOKUSEI_KBN_0 = 0;
        /// <summary>
        /// 明細種別区分　0：直接　1：間接　2：代価　3：代価（足場）　4:種別変換
        /// </summary>
        private const int MEISAI_SHUBETSU_KBN_0 = 0;
        /// <summary>
        /// 科目コード桁数
        /// </summary>
        private const int LENGTH_KAMOKU_CD = 4;
        /// <summary>
        /// 科目コード取込時に0埋めを行う時に使用する文字
        /// </summary>
        private const char CHAR_PADDING_KAMOKU_CD = '0';
        #endregion RIBC取込関連
        /// <summary>
        /// 業種コード
        /// データ区分Dの時
        /// </summary>
        private const string GYOSHU_CD_D = "D";
        /// <summary>
        /// 業種コード
        /// データ区分Aの時
        /// </summary>
        private const string GYOSHU_CD_A = "A";
        /// <summary>
        /// 業種コード
        /// DPの時
        /// </summary>
        private const string GYOSHU_CD_P = "P";
        /// <summary>
        /// 業種コード
        /// DQの時
        /// </summary>
        private const string GYOSHU_CD_Q = "Q";
        /// <summary>
        /// 業種コード
        /// DBの時
        /// </summary>
        private const string GYOSHU_CD_B = "B";
        /// <summary>
        /// EQUIPの時
        /// </summary>
        private const string GYOSHU_CD_E = "E";
        /// <summary>
        /// NESTEM見積の時
        /// </summary>
        private const string GYOSHU_CD_N = "N";
        /// <summary>
        /// NESTEM実行の時
        /// </summary>
        private const string GYOSHU_CD_S = "S";
        /// <summary>
        /// NESTEM出来高の時
        /// </summary>
        private const string GYOSHU_CD_T = "T";
        #region Excel取込関連
        /// <summary>
        /// 材料CDのバイト数
        /// </summary>
        private const int BYTE_COUNT_ZAIRYO_CD = 11;
        /// <summary>
        /// 摘要CDのバイト数
        /// </summary>
        private const int BYTE_COUNT_TEKIYO_CD = 36;
        /// <summary>
        /// 集目コードのバイト数
        /// </summary>
        private const int BYTE_COUNT_SHUMOKU_CD = 2;
        /// <summary>
        /// 科目コードのバイト数
        /// </summary>
        private const int BYTE_COUNT_KAMOKU_CD = 4;
        /// <summary>
        /// 集計コードのバイト数
        /// </summary>
        private const int BYTE_COUNT_SHUKEI_CD = 4;
        /// <summary>
        /// 文字'0'
        /// </summary>
        private const char ZERO = '0';
        #endregion Excel取込関連
        #region 取込先フォルダID
        /// <summary>取込先リストのインデックス0</summary>
        private const int TORIKOMISAKI_LIST_INDEX_0 = 0;
        /// <summary>取込先リストのインデックス1</summary>
        private const int TORIKOMISAKI_LIST_INDEX_1 = 1;
        /// <summary>取込先リストのインデックス2</summary>
        private const int TORIKOMISAKI_LIST_INDEX_2 = 2;
        /// <summary>取込先リストのインデックス3</summary>
        private const int TORIKOMISAKI_LIST_INDEX_3 = 3;
        #endregion 取込先フォルダID
        #region 汎用取込共通
        #region レコード属性
        /// <summary>
        /// 関金切
        /// </summary>
        private const string RECORD_ZOKUSEI_KANKEIGIRI = "K";
        #endregion レコード属性
        #region 入力属性区分(税抜の場合使用)
        /// <summary>
        /// 合成内訳
        /// </summary>
        private const string NYURYOKU_ZOKUSEI_GOSEI_UCHIWAKE = "*";
        /// <summary>
        /// 付属内訳
        /// </summary>
        private const string NYURYOKU_ZOKUSEI_FUZOKU_UCHIWAKE = "+";
        /// <summary>
        /// 付属合成
        /// </summary>
        private const string NYURYOKU_ZOKUSEI_FUZOKU_GOSEI = "-";
        /// <summary>
        /// 代価付属内訳
        /// </summary>
        private const string NYURYOKU_ZOKUSEI_DAIKA_FUZOKU_UCHIWAKE = "D";
        /// <summary>
        /// 代価付属合成
        /// </summary>
        private const string NYURYOKU_ZOKUSEI_DAIKA_FUZOKU_GOSEI = "E";
        #endregion 入力属性区分
        #region データ種別
        /// <summary>
        /// 別紙代
        /// </summary>
        private const string DATA_SHUBETSU_BESHI_KAISO = "B";
        #endregion データ種別

        /// <summary>
        /// 関係付け  関金切
        /// </summary>
        private const int KANKEIDUKE_KANKEIGIRI = 1;
        /// <summary>
        /// 改頁属性
        /// </summary>
        private const string KAI_PAGE_ZOKUSEI_P = "P";
        /// <summary>
        /// 明細種別
        /// 工事項目計
        /// </summary>
        private const int MEISAI_TYPE_3 = 3;
        /// <summary>
        /// 明細種別
        /// 摘要
        /// </summary>
        private const int MEISAI_TYPE_4 = 4;
        /// <summary>
        /// 明細金額内訳区分
        /// 内訳無し
        /// </summary>
        private const int PRT_KINTOWARI_KBN_0 = 0;
        /// <summary>
        /// 明細金額内訳区分
        /// 資材単価＆備考１アリ
        /// </summary>
        private const int PRT_KINTOWARI_KBN_1 = 1;
        /// <summary>
        /// 明細金額内訳区分
        /// 労務単価＆備考１アリ
        /// </summary>
        private const int PRT_KINTOWARI_KBN_2 = 2;
        /// <summary>
        /// 明細金額内訳区分
        /// 代価あり
        /// </summary>
        private const int PRT_KINTOWARI_KBN_3 = 3;
        #endregion 汎用取込共通
        #region NESTEM取込共通
        /// <summary>改行文字</summary>
        private const string STR_CR = "\r";
        /// <summary>改行文字（CRLF）</summary>
        private const string STR_CRLF = "\r\n";
        /// <summary>区切文字（半角！）</summary>
        private const string MEISHO_KIKAKU_NEW_LINE_STRING = "!";
        /// <summary>区切文字（全角！）</summary>
        private const string MEISHO_KIKAKU_NEW_LINE_STRING_WIDE = "！";
        #endregion NESTEM取込共通
        #endregion Const

        #region プロパティ
        /// <summary>
        /// 解凍先ディレクトリ
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }
        /// <summary>
        /// 取込データを格納しているディレクトリ
        /// </summary>
        private DirectoryInfo dataDirectory { get; set; }
        /// <summary>
        /// バイナリフォーマット
        /// </summary>
        private BinaryFormatter formatter { get; set; }
        /// <summary>
        /// 整理番号
        /// </summary>
        private long? seiriNo { get; set; }
        /// <summary>取込設定パラメータ</summary>
        private UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }
        /// <summary>取込先リスト</summary>
        private IEnumerable<VmCheckList> torikomisakiList { get; set; }
        /// <summary>明細詳細リスト</summary>
        private IList<UdtDataTorikomiMeisaiDetail> meisaiDetailList { get; set; }
        /// <summary>明細摘要リスト</summary>
        private IList<UdtDataTorikomiMeisaiTekiyo> meisaiTekiyoList { get; set; }
        /// <summary>明細フリー備考リスト</summary>
        private IList<UdtDataTorikomiMeisaiDalrivoBiko> meisaiDalrivoBikoList { get; set; }
        #region CINET取込関連プロパティ
        /// <summary>
        /// CINET V1明細リスト
        /// </summary>
        private IEnumerable<DObjCinetFileWorkV1> cinetV1MeisaiCollection { get; set; }
        /// <summary>
        /// CINET V２明細リスト
        /// </summary>
        private IEnumerable<DObjCinetFileWorkV2> cinetV2MeisaiCollection { get; set; }
        #endregion CINET取込関連プロパティ
        #region エルシステムズ取込関連プロパティ
        /// <summary>
        /// エルシステムズ明細リスト
        /// </summary>
        private IEnumerable<DObjRibcFileWork> ribcMeisaiCollection { get; set; }
        #endregion エルシステムズ取込関連プロパティ
        #region BCS取込関連プロパティ
        /// <summary>
        /// 汎用取込テーブル(明細)リスト
        /// </summary>
        private IEnumerable<DObjBcsFileWork> bcsMeisaiCollection { get; set; }

        /// <summary>科目設定：2018/02/22追加：科目設定チェックボックスからのパラメータ</summary>
        private bool flgKamokuSet { get; set; }
        #endregion BCS取込関連プロパティ
        #region Excel取込関連プロパティ
        /// <summary>
        /// 汎用取込テーブル(明細)リスト
        /// </summary>
        private IEnumerable<DObjExcelFileWork> excelMeisaiCollection { get; set; }
        #endregion Excel取込関連プロパティ
        #region COMPASS取込関連プロパティ
        /// <summary>
        /// 取込先
        /// </summary>
        private VmCompassTorikomisaki torikomisaki { get; set; }
        /// <summary>
        /// 上書き処理明細詳細
        /// </summary>
        private IEnumerable<DObjCompassFileWorkDT> compassMeisaiCollection { get; set; }
        #endregion COMPASS取込関連プロパティ
        #region Mitsumorikun取込関連プロパティ
        /// <summary>
        /// 上書き処理明細詳細
        /// </summary>
        public IEnumerable<DObjMitsumorikunSuryomeisaiWork> mitsumorikunMeisaiCollection { get; set; }
        #endregion Mitsumorikun取込関連プロパティ
        #region CP3Excel取込関連プロパティ
        /// <summary>
        /// 汎用取込テーブル(明細)リスト
        /// </summary>
        private IEnumerable<DObjCp3ExcelFileWork> cp3ExcelMeisaiCollection { get; set; }

        /// <summary>
        /// 改掃取込有無
        /// </summary>
        private bool isExcelTorikomiKaiso { get; set; }
        #endregion CP3Excel取込関連プロパティ
        #region Setsubi Excel取込関連プロパティ
        /// <summary>
        /// 設備Excel[見積]取込テーブル(明細)リスト
        /// </summary>
        private IEnumerable<DObjSetsubiExcelFileWork> setsubiExcelMeisaiCollection { get; set; }
        #endregion Setsubi Excel取込関連プロパティ
        #region Nesteem取込関連プロパティ
        /// <summary>
        /// 汎用取込テーブル(明細)リスト
        /// </summary>
        private IEnumerable<DObjNesteemFileWorkM> nesteemMeisaiCollection { get; set; }
        #endregion Nesteem取込関連プロパティ
        #region ReuptakeExcel取込関連プロパティ
        /// <summary>
        /// 出来高Excel[見積]取込テーブル(明細)リスト
        /// </summary>
        private IEnumerable<DObjReuptakeExcelFileWork> reuptakeExcelMeisaiCollection { get; set; }
        #endregion
        #region SetsubiIFC取込関連プロパティ
        /// <summary>
        /// SetsubiIFC
        /// </summary>
        private IEnumerable<DObjSetsubiIfcFileWork> setsubiIfcMeisaiCollection { get; set; }
        #endregion
        #endregion プロパティ

        #region CINET見積変換データ処理
        /// <summary>
        /// CINET見積変換データを取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        /// <history>
        /// Ver001 000118B006-000 応急取得時出力仕様対応にて 新規作成
        /// </history>
        /// <createDate>2012.07.09</createDate>
        public long? WriteCinetV1Data(WsImportData data)
        {
            // The settings are stored before doImportCommon runs. sendMeisaiDataCinetV1 is called
            // with no arguments, so these fields are its only source for the request's import
            // settings and targets.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            // This is overwritten on every call, so a list left on the instance by an earlier
            // import is replaced here. WriteCompassData and WriteNesteemCsvData set torikomisaki
            // instead and leave this field unchanged.
            this.torikomisakiList = data.TorikomiCheckList;

            // A new formatter is built for each call, with ImportDataBinder as its
            // SerializationBinder, so type names recorded in Meisai.bin are resolved through that
            // binder. It is created before the try block, so it exists even when the common step
            // fails.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            // The outer try exists for its finally block. Whether the common step fails, the file
            // read throws, or the block returns early, the temporary directory is removed before
            // control leaves this block.
            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // The response is computed here, and only then does the finally block below
                    // delete the temporary directory. The send step is skipped because nothing was
                    // deserialized.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // This relies on dataDirectory being set once doImportCommon returns true. If
                // Meisai.bin is absent, OpenRead throws before the inner try, the exception
                // propagates after the outer finally, and no NG status is set on that path.
                Stream stream = File.OpenRead(strFilePath);
                // The inner try/finally closes the file handle before the outer finally deletes
                // the directory. On Windows an open handle makes the recursive delete fail, and
                // that failure would be silently swallowed, leaving the files in place.
                try
                {
                    // Because of the as cast, a stream whose root object is not an
                    // IEnumerable<DObjCinetFileWorkV1> leaves the collection null instead of
                    // throwing. A stream that cannot be read makes Deserialize throw, and that
                    // exception leaves the method after both finally blocks run.
                    this.cinetV1MeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjCinetFileWorkV1>;
                }
                finally
                {
                    // Disposing here runs on every path out of the deserialize step, whether it
                    // returned or threw.
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                // Cleanup has its own try, so an error while deleting cannot replace the value
                // already being returned or an exception already propagating.
                try
                {
                    // The recursive delete removes the directory and everything under it,
                    // including Meisai.bin. Any exception raised here is caught and ignored,
                    // including a NullReferenceException if tempDirectory was never assigned.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataCinetV1())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is reached when sendMeisaiDataCinetV1 reports false. Unlike the earlier
                // failure return, the temporary directory is already gone here, so the send step
                // worked only from the in-memory cinetV1MeisaiCollection.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // The value returned is the seiriNo field. This method never assigns it, so it holds
            // whatever the common or send step left there, wrapped by returnResponse after
            // WORK_END is recorded.
            return this.returnResponse(this.seiriNo);
        }
        #endregion CINET見積変換データ処理

        #region CINET実行変換データ処理
        /// <summary>
        /// CINET実行変換データを取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        /// <history>
        /// Ver001 000118B006-000 応急取得時出力仕様対応にて 新規作成
        /// </history>
        /// <createDate>2012.07.09</createDate>
        public long? WriteCinetV2Data(WsImportData data)
        {
            // The sequence matches WriteCinetV1Data. It differs only in the element type read from
            // Meisai.bin (DObjCinetFileWorkV2) and in the send step called.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;

            // A fresh formatter is built per call, so no binder or formatter state from another
            // import on this instance is reused.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // This early exit is inside the try. The returned value is fixed here, and the
                    // finally block still deletes the temporary directory afterwards.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // If doImportCommon returned true, dataDirectory is expected to hold Meisai.bin. A
                // missing file throws here and skips both the NG status and the send step.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // Only cinetV2MeisaiCollection is assigned, and cinetV1MeisaiCollection is not
                    // cleared. A root object of another type yields null through the as cast.
                    this.cinetV2MeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjCinetFileWorkV2>;
                }
                finally
                {
                    if (stream != null)
                    {
                        // The stream is closed before the directory delete below, so the file is
                        // not held open while its folder is removed.
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // Deletion failures are ignored, so a directory that cannot be removed raises
                    // no error and the method still goes on to the send step.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataCinetV2())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the NG path for a failed send. The status is set first, then a null
                // long? is returned through returnResponse.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // On success the returned seiriNo is not the count of deserialized rows. It is the
            // field's current value after the send step.
            return this.returnResponse(this.seiriNo);
        }
        #endregion CINET実行変換データ処理

        #region エルシステムズ見積データ処理
        /// <summary>
        /// エルシステムズ見積を取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        /// <history>
        /// Ver001 000118B006-000 応急取得時出力仕様対応にて 新規作成
        /// </history>
        /// <createDate>2012.07.09</createDate>
        public long? WriteRibcData(WsImportData data)
        {
            // This is the RIBC path, with the same order of steps as the CINET methods. The
            // settings and target list must be in place before the common step and
            // sendMeisaiDataRibc run.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;

            // ImportDataBinder resolves the types written into Meisai.bin for the DObjRibcFileWork
            // collection below.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // This happens when the common step fails. The early return still passes
                    // through the outer finally, so the temporary directory is cleaned up on this
                    // path too.
                    return this.returnResponse(default(long?));
                }
                
                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // The path is built from dataDirectory, which this method never assigns. It must
                // be valid once doImportCommon has succeeded, or this line throws.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // The result lands in ribcMeisaiCollection. Other formats' collection fields
                    // on this instance keep whatever they held before.
                    this.ribcMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjRibcFileWork>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // The directory is removed before the send step, so sendMeisaiDataRibc cannot
                    // go back to files in it.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataRibc())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the send-failure return for RIBC. The NG status is recorded before the
                // null response is built.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // The result is the seiriNo field, returned through returnResponse after WORK_END is
            // set.
            return this.returnResponse(this.seiriNo);
        }
        #endregion エルシステムズ見積データ処理

        #region BCS積算・実行データ処理
        /// <summary>
        /// BCS積算・実行データ取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        /// <history>
        /// Ver001 000118B006-000 応急取得時出力仕様対応にて 新規作成
        /// </history>
        /// <createDate>2012.07.09</createDate>
        public long? WriteBcsData(WsImportData data)
        {
            // This is the BCS path. Besides the usual settings and target list, it copies one
            // extra flag from the request.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;
            // Only this method copies FlgBcsKamokuSet into flgKamokuSet. No other Write method
            // assigns the flag, so on an instance used for several imports it keeps its last BCS
            // value.
            this.flgKamokuSet = data.FlgBcsKamokuSet;

            // The formatter and binder are rebuilt per call before the try, as in the other import
            // paths.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // This is the common-step failure. The NG status is set, and the null response
                    // is computed before the outer finally deletes the temporary directory.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // The file name Meisai.bin is the same for every format. The element type cast
                // below is what distinguishes the BCS data.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // Rows are kept as IEnumerable<DObjBcsFileWork>. A root object of a different
                    // type leaves bcsMeisaiCollection null rather than throwing.
                    this.bcsMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjBcsFileWork>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // The delete runs whether or not deserialization succeeded, and any exception
                    // from it is discarded.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataBcs())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the failure return for sendMeisaiDataBcs. The caller receives null here,
                // just as for a failed common step.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // The success path records WORK_END and then returns the seiriNo field.
            return this.returnResponse(this.seiriNo);
        }
        #endregion BCS積算・実行データ処理

        #region 汎用Excel処理
        /// <summary>
        /// 汎用Excelファイル取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        /// <history>
        /// Ver001 000118B006-000 応急取得時出力仕様対応にて 新規作成
        /// </history>
        /// <createDate>2012.07.09</createDate>
        public long? WriteExcelData(WsImportData data)
        {
            // This is the general Excel path. It stores only the settings and the target list,
            // with no extra flags.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;

            // The binder is set at construction, so it is in place before any Deserialize call on
            // this formatter.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // Returning here skips the file read and the send step. The outer finally
                    // still runs and removes the temporary directory.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // This opens Meisai.bin for reading. A missing or locked file throws, and that
                // exception leaves the method after cleanup without an NG status.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // The collection type is DObjExcelFileWork. The EXT_ZIP and
                    // DIRECTORY_NAME_DATA constants are not referenced by these Write methods.
                    this.excelMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjExcelFileWork>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // This is the same recursive delete as the other paths. Failures are swallowed
                    // so the import can still reach its send step.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataExcel())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the send-failure exit for the Excel path.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // The returned value is seiriNo, not a row count, after the WORK_END status is set.
            return this.returnResponse(this.seiriNo);
        }
        #endregion 汎用Excel処理

        #region COMPASS取込処理
        /// <summary>
        /// COMPASSファイル取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        public long? WriteCompassData(WsImportData data)
        {
            // The COMPASS path reads a single VmCompassTorikomisaki from CompassTorikomisaki
            // instead of the target check list. torikomisakiList is left as it was.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisaki = data.CompassTorikomisaki;

            // The formatter is built with ImportDataBinder in the same way as the other paths.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // This is the common-step failure on the COMPASS path. The response value is
                    // fixed before the finally block cleans up.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // This relies on dataDirectory, which is read only after doImportCommon returns
                // true.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // Rows are read as IEnumerable<DObjCompassFileWorkDT> into
                    // compassMeisaiCollection, which is null if the root object has another type.
                    this.compassMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjCompassFileWorkDT>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // The temporary directory is removed whether the read succeeded or threw, and
                    // delete errors are ignored.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataCompass())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the failure return when sendMeisaiDataCompass reports false.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // This path ends the same way as the other formats: WORK_END is set, then the seiriNo
            // field is returned.
            return this.returnResponse(this.seiriNo);
        }
        #endregion COMPASS取込処理

        #region 見積もりくん取込処理
        /// <summary>
        /// 見積もりくんファイル取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        public long? WriteMitsumorikunData(WsImportData data)
        {
            // The estimate-import path stores the settings and target list for
            // sendMeisaiDataMitsumorikun, which takes no arguments.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;

            // A new formatter and binder are created for this call.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // This exit happens when doImportCommon returns false. Deserialization and
                    // sending are skipped.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // The file is opened from the data directory prepared for this import.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // mitsumorikunMeisaiCollection is public, unlike the other collection fields,
                    // so after this assignment the rows are also reachable from outside the
                    // instance.
                    this.mitsumorikunMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjMitsumorikunSuryomeisaiWork>;
                }
                finally
                {
                    if (stream != null)
                    {
                        // The handle is closed before the outer finally deletes the folder
                        // containing the file.
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // Cleanup errors are caught and dropped so they cannot change the method's
                    // outcome.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataMitsumorikun())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the send-failure return: NG status, then a null response.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // The success response carries the seiriNo field.
            return this.returnResponse(this.seiriNo);
        }
        #endregion 見積もりくん取込処理

        #region CP3Excel処理
        /// <summary>
        /// CP3Excelファイル取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        /// <history>
        /// Ver001 000118B006-000 応急取得時出力仕様対応にて 新規作成
        /// </history>
        /// <createDate>2012.07.09</createDate>
        public long? WriteCp3ExcelData(WsImportData data)
        {
            // The CP3 Excel path stores the settings and target list plus one extra flag.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;
            // FlgExcelTorikomiKaiso is copied into isExcelTorikomiKaiso here and in
            // WriteReuptakeExcelData only. Other paths leave the field at its previous value.
            this.isExcelTorikomiKaiso = data.FlgExcelTorikomiKaiso;

            // The binder is attached before any deserialization on this formatter.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // On this early return the finally block still deletes the temporary directory
                    // after the response is computed.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // A failure to open Meisai.bin throws past this method without setting the NG
                // status.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // The result is stored as IEnumerable<DObjCp3ExcelFileWork>, or null if the
                    // root object is of another type.
                    this.cp3ExcelMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjCp3ExcelFileWork>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // The directory delete is wrapped so that a failure leaves the files in place
                    // without stopping the import.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataCp3Excel())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This returns null when sendMeisaiDataCp3Excel reports false.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // The success path returns the seiriNo field after WORK_END.
            return this.returnResponse(this.seiriNo);
        }
        #endregion CP3Excel処理

        #region Reuptake Excel処理
        /// <summary>
        /// Reuptake Excelファイル取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        public long? WriteReuptakeExcelData(WsImportData data)
        {
            // The reuptake Excel path stores the same three values as the CP3 Excel path,
            // including isExcelTorikomiKaiso.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;
            this.isExcelTorikomiKaiso = data.FlgExcelTorikomiKaiso;

            // This creates a fresh formatter with ImportDataBinder.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // This is the common-step failure. The send step is never reached on this
                    // path.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // The file is opened only after the common step has succeeded and dataDirectory is
                // usable.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // Rows go into reuptakeExcelMeisaiCollection as DObjReuptakeExcelFileWork
                    // items.
                    this.reuptakeExcelMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjReuptakeExcelFileWork>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // The temporary directory is removed before sending, so the send step uses
                    // only the in-memory rows.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataReuptakeExcel())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the failure return after sendMeisaiDataReuptakeExcel reports false.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // Completion sets WORK_END and returns the seiriNo field.
            return this.returnResponse(this.seiriNo);
        }
        #endregion Reuptake Excel処理

        #region 設備Excel処理
        /// <summary>
        /// 設備Excelファイル取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        /// <history>
        /// Ver001 000118B006-000 応急取得時出力仕様対応にて 新規作成
        /// </history>
        /// <createDate>2012.07.09</createDate>
        public long? WriteSetsubiExcelData(WsImportData data)
        {
            // The equipment Excel path stores the settings and target list. Unlike the CP3 and
            // reuptake Excel paths, it does not copy FlgExcelTorikomiKaiso.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisakiList = data.TorikomiCheckList;

            // The formatter is rebuilt per call with ImportDataBinder.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // This is the early NG return. Cleanup still happens in the finally block.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // This opens Meisai.bin from the data directory. An exception here propagates
                // after cleanup.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // Rows are stored as DObjSetsubiExcelFileWork items, or the field is null if
                    // the cast fails.
                    this.setsubiExcelMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjSetsubiExcelFileWork>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // This is the recursive delete of the temporary directory, with every
                    // exception ignored.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataSetsubiExcel())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the NG return when sendMeisaiDataSetsubiExcel fails.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // The success path returns the seiriNo field.
            return this.returnResponse(this.seiriNo);
        }
        #endregion 設備Excel処理

        #region Nesteem-CSV処理
        /// <summary>
        /// Nesteem-CSVファイル取込を処理します
        /// </summary>
        /// <param name="data">取込内容</param>
        /// <returns>成功した場合：明細数　失敗した場合：null</returns>
        public long? WriteNesteemCsvData(WsImportData data)
        {
            // Like the COMPASS path, the Nesteem CSV path takes the single CompassTorikomisaki
            // target and leaves torikomisakiList untouched.
            this.torikomiSetei = data.TorikomiSeteiPrm;
            this.torikomisaki = data.CompassTorikomisaki;

            // A new formatter with ImportDataBinder is created before the common step.
            this.formatter = new BinaryFormatter { Binder = new ImportDataBinder() };

            try
            {
                //取込共通処理（成功した場合true、失敗した場合false）
                if (!this.doImportCommon(data))
                {
                    //NG追加：2017/09/16
                    this.setStatusNg();
                    // This exit happens when doImportCommon fails. The response is built, and then
                    // the temporary directory is deleted.
                    return this.returnResponse(default(long?));
                }

                //シリアライズされたファイルを読み込む（更新・挿入対象を検索）
                string strFilePath = Path.Combine(this.dataDirectory.FullName, "Meisai.bin");
                // This reads the serialized rows from the prepared data directory.
                Stream stream = File.OpenRead(strFilePath);
                try
                {
                    // Rows are stored as DObjNesteemFileWorkM items in nesteemMeisaiCollection,
                    // which is null if the root object has another type.
                    this.nesteemMeisaiCollection = this.formatter.Deserialize(stream) as IEnumerable<DObjNesteemFileWorkM>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }
            finally
            {
                try
                {
                    // The directory is deleted before sending, and deletion errors are swallowed.
                    this.tempDirectory.Delete(true);
                }
                catch
                {
                }
            }

            //明細データ送信
            if (!this.sendMeisaiDataNesteem())
            {
                //NG追加：2017/09/16
                this.setStatusNg();
                // This is the failure return when sendMeisaiDataNesteem reports false.
                return this.returnResponse(default(long?));
            }

            //終了
            base.setStatus<ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA>(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.WORK_END);
            // Success records WORK_END and returns the seiriNo field through returnResponse.
            return this.returnResponse(this.seiriNo);
        }
        #endregion Nesteem-CSV処理
    }
}
