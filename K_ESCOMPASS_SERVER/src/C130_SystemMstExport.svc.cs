/*
 * Builds a zip archive of system master data and returns it as a stream. The request supplies the
 * color settings, the behavior settings and, optionally, the individual behavior settings, and
 * these are kept in fields. The other masters are read through stored procedures.
 * makeSystemMstExportFile creates a temporary directory tree and then runs a chain of export
 * callbacks, each writing one XML file into the data directory. It then compresses that directory
 * twice and returns the archive bytes. The first callback that returns false stops the chain and
 * leads to an error status with a null stream, and the call tries to delete the temporary tree
 * however it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Data;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// システムマスタエクスポート
    /// </summary>
    public class C130_SystemMstExport : KServiceBase, IC130_SystemMstExport
    {
        #region [Property]
        /// <summary>
        /// 作業用ディレクトリ
        /// </summary>
        private DirectoryInfo workDirectory { get; set; }

        /// <summary>
        /// データディレクトリ
        /// </summary>
        private DirectoryInfo dataDirectory { get; set; }

        /// <summary>
        /// システム色情報格納リスト
        /// </summary>
        private IEnumerable<UdtSettingColor> colors { get; set; }

        /// <summary>
        /// 一時作業用ディレクトリ
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }

        /// <summary>
        /// 動作設定情報格納リスト
        /// </summary>
        private IEnumerable<UdtBehaviorSettings> udtBS { get; set; }

        /// <summary>
        /// 個別動作設定情報格納リスト
        /// </summary>
        private IEnumerable<UdtZennomexBehaviorSettings> udtEllezaBS { get; set; }

        /// <summary>
        /// エクスポート処理
        /// </summary>
        /// <returns></returns>
        private delegate bool ExportCallback();

        /// <summary>
        /// パラメータ区分
        /// </summary>
        private enum PARAM_KBN
        {
            /// <summary>
            /// NOMAL makes export add no extra procedure parameter; each other value adds one fixed
            /// parameter, chosen in the switch inside export.
            /// </summary>
            NOMAL,
            /// <summary>
            /// Used only by exportBukenSeteiDetail.
            /// </summary>
            BUKENSETEI,
            /// <summary>
            /// Used only by exportExcelTeikyo.
            /// </summary>
            EXELTEIKYO,
            /// <summary>
            /// Used only by exportKeisanPattern.
            /// </summary>
            KEISANPATTEN
        }
        #endregion

        #region [Method]
        /// <summary>
        /// システムマスタエクスポートファイルを生成する
        /// </summary>
        /// <param name="wsSysExp"></param>
        /// <returns></returns>
        public Stream makeSystemMstExportFile(WsSysteｍMstExport wsSysExp)
        {
            // Exceptions thrown by the steps below do not propagate; the bare catch turns them
            // into the error status and a null stream.
            try
            {
                //対象色情報読み込み
                this.colors = wsSysExp.settingColor;

                //動作設定読み込み
                this.udtBS = wsSysExp.behaviorSettings;

                //個別動作設定読み込み
                if(wsSysExp.ellezaBehaviorSettings !=null)
                {
                    // When the request carries no individual settings, the field is not touched
                    // here, and exportEachFile adds the individual settings callback only if the
                    // field is non-null.
                    this.udtEllezaBS = wsSysExp.ellezaBehaviorSettings;
                }

                //ZIPマスタデータエクスポート用作業ディレクトリ作成
                createWorkDirectory();
                
                //一時作業フォルダにマスタ情報をXMLファイルとして書き込む
                if(!exportEachFile())
                {
                    // A failed callback leaves the XML files written so far in the data directory;
                    // they are not zipped, and the finally block removes them with the rest of the
                    // temporary tree.
                    setStatus(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.ERROR);
                    return returnResponse((Stream)null);
                }

                //ZIP圧縮
                byte[] memZip = compressDirectory();

                if (memZip == null)
                {
                    setStatus(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.ERROR);
                    return returnResponse((Stream)null);
                }

                #region [END_PROCESS]
                // NORMAL is set only after the archive bytes are in memory, so it covers both the
                // file export and the compression.
                setStatus(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.NORMAL);
                #endregion

                // The stream wraps the in-memory copy of the zip, so it stays readable after the
                // finally block deletes the zip file on disk.
                return returnResponse(new MemoryStream(memZip));

            }
            catch
            {
                // Reached for failures such as I/O errors while creating directories, writing XML
                // or zipping, since none of the helpers catch exceptions themselves.
                setStatus(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.ERROR);
                return returnResponse((Stream)null);
            }
            finally
            {
                //一時ファイル削除
                if (tempDirectory != null && tempDirectory.Exists)
                {
                    // Cleanup errors, for example a file still locked, are swallowed so they
                    // cannot replace the result already chosen by the try or catch block.
                    try
                    {
                        // The recursive delete removes exportDir, the inner dataDir.zip and the
                        // outer exportDir.zip together, because all of them live under
                        // tempDirectory.
                        tempDirectory.Delete(true);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 各ファイルを書き込む
        /// </summary>
        /// <returns></returns>
        private bool exportEachFile()
        {
            //各情報取得&書き込み
            ExportCallback exp = new ExportCallback(exportKagami);
            // Registration order is the order in which the masters are read and their XML files
            // written; once one callback fails, the ones registered after it are not run.
            exp     += new ExportCallback(exportYokosho);
            exp     += new ExportCallback(exportYokoDetail);
            exp     += new ExportCallback(exportBangoType);
            exp     += new ExportCallback(exportUchiwakeKigo);
            exp     += new ExportCallback(exportUser);
            exp     += new ExportCallback(exportPrintTemplate);
            exp     += new ExportCallback(exportPrintSetei);
            exp     += new ExportCallback(exportPrintSeteiDetail);
            exp     += new ExportCallback(exportPrintKaisoSetei);
            exp     += new ExportCallback(exportPrintBikoSetei);
            exp     += new ExportCallback(exportPrintIshikiSetei);
            exp     += new ExportCallback(exportHasuKbn);
            exp     += new ExportCallback(exportHasuKbnDetail);
            exp     += new ExportCallback(exportBukenSetei);
            exp     += new ExportCallback(exportBukenSeteiDetail);
            exp     += new ExportCallback(exportTani);
            // The color and behavior settings callbacks write data taken from the request rather
            // than from the database, and they always return true.
            exp     += new ExportCallback(exportSettingColor);
            exp     += new ExportCallback(exportBehaviorSettings);
            exp     += new ExportCallback(exportExcelTeikyo);
            // The column pattern header is registered before exportColumnPattern even though the
            // methods are declared in the other order; only this registration order decides when
            // each runs.
            exp     += new ExportCallback(exportColumnPatternHeader);
            exp     += new ExportCallback(exportColumnPattern);
            exp     += new ExportCallback(exportColumnPatternDetail);
            exp     += new ExportCallback(exportKeisanPattern);

            //個別動作設定
            if (this.udtEllezaBS != null) 
            {
                // Added last, and only when the client sent individual behaviour settings, so the
                // archive has no UdtZennomexBehaviorSettings file otherwise.
                exp += new ExportCallback(exportEllezaBehaviorSettings);
            }

            //イベント処理
            foreach (ExportCallback del in exp.GetInvocationList())
            {                
                //処理結果確認
                if (!del())
                {
                    // Stopping early works because each delegate is invoked separately from
                    // GetInvocationList; invoking the multicast exp directly would run every
                    // target and return only the last result, hiding an earlier failure.
                    return false;
                }
            }

            // Reached only when every registered callback returned true.
            return true;
        }

        /// <summary>
        /// 鏡エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportKagami()
        {
            // The procedure name is the name of the nested type in Procedure, so renaming that
            // type changes which procedure is called. Only null counts as failure here, so a
            // non-null list with no rows is still written as a file.
            var result = export<UdtMstKagami>(typeof(Procedure.ReadMstMainteKagamiList).Name);

            if (result == null)
            {
                return false;
            }

            // Writes the list into dataDirectory under the given file name; the other callbacks
            // add sibling files, and compressDirectory later packs them all.
            DataObjectUtility.SaveXmlFile<UdtMstKagami>(this.dataDirectory.FullName, "UdtMstKagami", result);
            
            return true;

        }

        /// <summary>
        /// 洋書エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportYokosho()
        {
            var result = export<UdtMstYoko>(typeof(Procedure.ReadMstMainteYokoshoList).Name);

            if (result == null)
            {
                return false;
            }

            // The file name is UdtMstYokosho, not the element type name UdtMstYoko, so a reader of
            // the archive finds this data under that name.
            DataObjectUtility.SaveXmlFile<UdtMstYoko>(this.dataDirectory.FullName, "UdtMstYokosho", result);

            return true;
        }

        /// <summary>
        /// 洋書仕様エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportYokoDetail()
        {
            var result = export<UdtMstYokoDetail>(typeof(Procedure.ReadMstMainteYokoshoDetailList).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstYokoDetail>(this.dataDirectory.FullName, "UdtMstYokoDetail", result);

            return true;
        }

        /// <summary>
        /// 番号タイプエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportBangoType()
        {
            var result = export<UdtMstBangoType>(typeof(Procedure.ReadMstMainteBangoType).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstBangoType>(this.dataDirectory.FullName, "UdtMstBangoType", result);

            return true;
        }

        /// <summary>
        /// 内訳記号エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportUchiwakeKigo()
        {
            var result = export<UdtMstUchiwakeKigo>(typeof(Procedure.ReadMstMainteUchiwakeKigo).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstUchiwakeKigo>(this.dataDirectory.FullName, "UdtMstUchiwakeKigo", result);

            return true;
        }

        /// <summary>
        /// ユーザーエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportUser()
        {
            var result = export<UdtMstUser>(typeof(Procedure.ReadMstMainteUserList).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstUser>(this.dataDirectory.FullName, "UdtMstUser", result);

            return true;
        }

        /// <summary>
        /// 印刷テンプレートエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportPrintTemplate()
        {
            var result = export<UdtMstPrintTemplate>(typeof(Procedure.ReadMstMaintePrintTemplate).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstPrintTemplate>(this.dataDirectory.FullName, "UdtMstPrintTemplate", result);

            return true;
        }

        /// <summary>
        /// 印刷設定エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportPrintSetei()
        {
            var result = export<UdtMstPrintSetei>(typeof(Procedure.ReadMstMaintePrintSetei).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstPrintSetei>(this.dataDirectory.FullName, "UdtMstPrintSetei", result);

            return true;
        }

        /// <summary>
        /// 印刷設定詳細エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportPrintSeteiDetail()
        {
            var result = export<UdtMstPrintSeteiDetail>(typeof(Procedure.ReadMstMaintePrintSeteiDetail).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstPrintSeteiDetail>(this.dataDirectory.FullName, "UdtMstPrintSeteiDetail", result);

            return true;
        }

        /// <summary>
        /// 印刷仕様表示設定エクスポート
        /// </summary>      
        /// <returns></returns>
        private bool exportPrintKaisoSetei()
        {
            var result = export<UdtMstPrintKaisoSetei>(typeof(Procedure.ReadMstMaintePrintKaisoSetei).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstPrintKaisoSetei>(this.dataDirectory.FullName, "UdtMstPrintKaisoSetei", result);

            return true;
        }

        /// <summary>
        /// 印刷備考表示設定エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportPrintBikoSetei()
        {
            var result = export<UdtMstPrintBikoSetei>(typeof(Procedure.ReadMstMaintePrintBikoSetei).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstPrintBikoSetei>(this.dataDirectory.FullName, "UdtMstPrintBikoSetei", result);

            return true;
        }

        /// <summary>
        /// 印刷意匠表示設定エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportPrintIshikiSetei()
        {
            var result = export<UdtMstPrintIshikiSetei>(typeof(Procedure.ReadMstMaintePrintIshikiSetei).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstPrintIshikiSetei>(this.dataDirectory.FullName, "UdtMstPrintIshikiSetei", result);

            return true;
        }

        /// <summary>
        /// 端サンプルエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportHasuKbn()
        {
            var result = export<UdtMstHasuKbn>(typeof(Procedure.ReadMstMainteHasuKbnList).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstHasuKbn>(this.dataDirectory.FullName, "UdtMstHasuKbn", result);

            return true;
        }

        /// <summary>
        /// 端サンプル詳細エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportHasuKbnDetail()
        {
            var result = export<UdtMstHasuKbnDetail>(typeof(Procedure.ReadMstMainteHasuKbnDetailList).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstHasuKbnDetail>(this.dataDirectory.FullName, "UdtMstHasuKbnDetail", result);

            return true;
        }

        /// <summary>
        /// 歩切設定エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportBukenSetei()
        {
            // Both BukenSetei exports use UdtIO types and procedures without the Mainte part;
            // their file names follow the UdtIO type names.
            var result = export<UdtIOBukenSetei>(typeof(Procedure.ReadMstBukenSeteiList).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtIOBukenSetei>(this.dataDirectory.FullName, "UdtIOBukenSetei", result);

            return true;
        }

        /// <summary>
        /// 歩切設定詳細エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportBukenSeteiDetail()
        {
            // PARAM_KBN.BUKENSETEI makes export add MOTO_TEI_KBN as an Int parameter whose value
            // is null.
            var result = export<UdtIOBukenSeteiDetail>(typeof(Procedure.ReadMstBukenSeteiDetailList).Name, PARAM_KBN.BUKENSETEI);
            
            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtIOBukenSeteiDetail>(this.dataDirectory.FullName, "UdtIOBukenSeteiDetail", result);

            return true;
        }

        /// <summary>
        /// 単位エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportTani()
        {
            var result = export<UdtMstTani>(typeof(Procedure.ReadMstMainteTaniList).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstTani>(this.dataDirectory.FullName, "UdtMstTani", result);

            return true;
        }

        /// <summary>
        /// 色情報エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportSettingColor()
        {
            // Writes the colors received in the request with no database read; an exception from
            // SaveXmlFile would still reach the catch in makeSystemMstExportFile.
            DataObjectUtility.SaveXmlFile<UdtSettingColor>(this.dataDirectory.FullName, "UdtSettingColor", this.colors);

            return true;
        }

        /// <summary>
        /// 動作設定データエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportBehaviorSettings()
        {
            //UdtBehaviorSettingsにデータを保存する
            DataObjectUtility.SaveXmlFile<UdtBehaviorSettings>(this.dataDirectory.FullName, "UdtBehaviorSettings", this.udtBS);

            // Returns true unconditionally; the settings came with the request, and only an
            // exception can stop the chain here.
            return true;
        }

        /// <summary>
        /// エクセル提供検査エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportExcelTeikyo()
        {
            // PARAM_KBN.EXELTEIKYO makes export add MITSUMORISHO_FLG as a bit parameter with value
            // 0.
            var result = export<UdtExcelTeikyo>(typeof(Procedure.ReadExcelTeikyoList).Name, PARAM_KBN.EXELTEIKYO);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtExcelTeikyo>(this.dataDirectory.FullName, "UdtExcelTeikyo", result);

            return true;
        }

        /// <summary>
        /// 個別動作設定データエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportEllezaBehaviorSettings()
        {
            //UdtZennomexBehaviorSettingsにデータを保存する
            DataObjectUtility.SaveXmlFile<UdtZennomexBehaviorSettings>(this.dataDirectory.FullName, "UdtZennomexBehaviorSettings", this.udtEllezaBS);

            // Registered only when udtEllezaBS is non-null, so this callback always writes a list
            // that the request supplied.
            return true;
        }

        /// <summary>
        /// カラムパターンマスタエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportColumnPattern()
        {
            // Takes no extra parameter; it runs after the header export and before the detail
            // export in the chain.
            var result = export<UdtIOColumnPattern>(typeof(Procedure.ReadColumnPatternAll).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtIOColumnPattern>(this.dataDirectory.FullName, "UdtIOColumnPattern", result);

            return true;
        }

        /// <summary>
        /// カラムパターンヘッダーエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportColumnPatternHeader()
        {
            var result = export<UdtIOColumnPatternHeader>(typeof(Procedure.ReadColumnPatternHeaderAll).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtIOColumnPatternHeader>(this.dataDirectory.FullName, "UdtIOColumnPatternHeader", result);

            return true;
        }

        /// <summary>
        /// カラムパターン詳細エクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportColumnPatternDetail()
        {
            var result = export<UdtIOColumnPatternDetail>(typeof(Procedure.ReadColumnPatternDetailAll).Name);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtIOColumnPatternDetail>(this.dataDirectory.FullName, "UdtIOColumnPatternDetail", result);

            return true;
        }

        /// <summary>
        /// 計算パターンエクスポート
        /// </summary>
        /// <returns></returns>
        private bool exportKeisanPattern()
        {
            // PARAM_KBN.KEISANPATTEN makes export add OPTION_CD as an Int parameter with value 0.
            var result = export<UdtMstKeisanPattern>(typeof(Procedure.ReadMstMainteKeisanPatternList).Name,PARAM_KBN.KEISANPATTEN);

            if (result == null)
            {
                return false;
            }

            DataObjectUtility.SaveXmlFile<UdtMstKeisanPattern>(this.dataDirectory.FullName, "UdtMstKeisanPattern", result);

            return true;
        }

        /// <summary>
        /// エクスポート
        /// </summary>
        /// <param name="procedureName"></param>
        /// <param name="paramFlg"></param>
        /// <returns></returns>
        private IEnumerable<Type> export<Type>(string procedureName, PARAM_KBN paramFlg = PARAM_KBN.NOMAL) where Type : KUserDataTypeBase
        {
            // The using block disposes the access object for procedureName on every return path,
            // including the null return after a non-normal return value.
            using (DataBaseAccess dbAccess = getDataBaseAccess(procedureName))
            {
                // Each kind adds at most one parameter before execution, and the values are
                // constants, so a given procedure always receives the same arguments from this
                // class.
                switch (paramFlg)
                {
                    case PARAM_KBN.BUKENSETEI:
                        dbAccess.SetParam("MOTO_TEI_KBN", SqlDbType.Int, null);
                        break;
                    case PARAM_KBN.EXELTEIKYO:
                        dbAccess.SetParam("MITSUMORISHO_FLG", SqlDbType.Bit, 0);
                        break;
                    case PARAM_KBN.KEISANPATTEN:
                        dbAccess.SetParam("OPTION_CD", SqlDbType.Int, 0);
                        break;
                    default:
                        break;
                }

                // Type is the method's generic parameter, which hides System.Type inside this
                // method, so ExecProcedure is instantiated with the caller's data type, for
                // example UdtMstKagami.
                var rslt = dbAccess.ExecProcedure<Type>();

                // The result is fetched first and thrown away if the procedure's return value is
                // anything but NORMAL; callers then return false and the file for that master is
                // not written.
                if (dbAccess.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    return null;
                }

                return rslt;
            }
        }

        /// <summary>
        /// 作業用ディレクトリを作る
        /// </summary>
        private void createWorkDirectory()
        {
            // Everything the export writes lives under this fresh temporary directory, which is
            // what the finally block in makeSystemMstExportFile deletes.
            this.tempDirectory = FileUtility.CreateTempDirectory();
            this.workDirectory = new DirectoryInfo(Path.Combine(this.tempDirectory.FullName, "exportDir"));
            // The layout is temp/exportDir/dataDir, and the XML files go into dataDir.
            this.dataDirectory = new DirectoryInfo(Path.Combine(this.workDirectory.FullName, "dataDir"));

            // DirectoryInfo.Create also creates the missing exportDir parent, since it builds
            // every missing directory on the path.
            this.dataDirectory.Create();
        }

        /// <summary>
        /// 作業用ディレクトリを圧縮する
        /// </summary>
        /// <returns></returns>
        private byte[] compressDirectory()
        {
            //dataDirectoryを圧縮する
            ZipFile.CreateFromDirectory(this.dataDirectory.FullName, this.dataDirectory.FullName + ".zip");

            //dataDirectoryを圧縮した後、削除
            this.dataDirectory.Delete(true);

            // After the inner zip is made and dataDir is deleted, exportDir holds only
            // dataDir.zip, so the returned archive is a zip containing another zip whose entries
            // are the XML files. The outer zip is placed beside exportDir rather than inside it,
            // so CreateFromDirectory does not include its own output.
            FileInfo zipFile = new FileInfo(this.workDirectory.FullName + ".zip");
            ZipFile.CreateFromDirectory(this.workDirectory.FullName, zipFile.FullName);

            byte[] memZip;

            //FileStreamでファイルをバイナリ形式で開く
            using (FileStream fs = new FileStream(zipFile.FullName, FileMode.Open, FileAccess.Read))
            {
                // The whole archive is held in memory, in an array sized from the file length.
                memZip = new byte[fs.Length];

                //配列に読み込み
                fs.Read(memZip, 0, memZip.Length);
            }

            return memZip;
        }
        #endregion
    }
}
