/*
 * Imports an uploaded data package into the database in stages, keyed by one shared seiriNo, and
 * separately reads a construction crew list. doImportCommon writes the zip bytes to a temp
 * directory and extracts them. It then obtains a new seiriNo and sends the data through up to four
 * writeImportData calls. The first call carries the settings objects from the request, and each
 * later call carries a list deserialized from a .bin file in the extracted folder.
 * sendMeisaiDataCinetV1 turns the CINET V1 rows into detail and tekiyo rows and sends them in
 * chunks through writeMeisaiData, which empties the shared lists after each successful send.
 * getSeiriNo must succeed before any writeImportData or flush call, because those calls read
 * this.seiriNo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SqlServerConstant = SYMETEC_SERVER_LIB.Constant.SqlServerConstant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;

using K_ESCOMPASS_SERVER.Base;

using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 画面機能ＩＤ「Ｄ０００」の、ビジネスロジックのクラス。
    /// </summary>
    public partial class D000_DataImport : KServiceBase, ID000_DataImport
    {
        #region 施工班一覧取得処理
        /// <summary>
        /// 施工班一覧を取得します。
        /// </summary>
        /// <param name="masterKbn">ENUM_MasterKbn</param>
        /// <returns>施工班一覧</returns>
        public IEnumerable<UdtSedaiRet> GetSedaiList(int? masterKbn)
        {
            // Declared outside the using block so the result is still available after db is
            // disposed and can be passed to returnResponse.
            IEnumerable<UdtSedaiRet> sedaiList;

            using (var db = this.getDataBaseAccess(
                typeof(Procedure.ReadSedaiList).Name, "GetSedaiList"))
            {
                db.SetParam("MASTER_KBN", SqlDbType.Int, masterKbn);

                sedaiList = db.ExecProcedure<UdtSedaiRet>();

                // Any return value other than OK gets the same NO_DATA status as an empty result,
                // so the status alone cannot tell a failed call from a call that found no rows.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // An OK call with zero rows gives NO_DATA, and one with at least one row gives
                    // OK.
                    if (sedaiList.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEDAI_LIST.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEDAI_LIST.OK);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEDAI_LIST.NO_DATA);
                }
            }

            // The list is returned on every path, with whichever status was set above.
            return this.returnResponse(sedaiList);
        }
        #endregion

        #region データインポート実処理
        /// <summary>
        /// 取込データからのデータインポート処理
        /// </summary>
        /// <param name="data">取込データ</param>
        /// <returns>処理結果</returns>
        private bool doImportCommon(WsImportData data)
        {
            // zipファイルなのでそのままディレクトリに保存し解凍する。
            this.tempDirectory = FileUtility.CreateTempDirectory();
            // If no temp directory can be created, the import stops before anything is written to
            // disk or the database, and no status is set here.
            if (this.tempDirectory == null)
            {
                return false;
            }
            // 展開先のディレクトリと、同名のファイル名を作成する。
            string zipRootPath = Path.Combine(this.tempDirectory.FullName, DIRECTORY_NAME_DATA);
            // The archive is saved next to its extraction folder, with the same base name plus
            // EXT_ZIP.
            string zipPath = zipRootPath + EXT_ZIP;
            File.WriteAllBytes(zipPath, data.UchiwakeMeisai);
            // Once the bytes are on disk, the reference is dropped so the request object no longer
            // holds the whole archive for the rest of the import.
            data.UchiwakeMeisai = null;

            // Kept in a field because the later .bin reads build their paths from dataDirectory.
            this.dataDirectory = new DirectoryInfo(zipRootPath);
            this.dataDirectory.Create();

            // 展開
            ZipFile.ExtractToDirectory(zipPath, zipRootPath);

            // 整理Noの新規採番を行う。
            if (!this.getSeiriNo())
            {
                // getSeiriNo sets no status, so a false result here leaves the status as the
                // caller had it.
                return false;
            }

            // バッファ領域の関係上、渡すTYPEパラメーターを分ける

            WsImportData importData1st = new WsImportData();
            // Only these six members are copied, so this first batch sends the settings, header
            // and list parameters and leaves every detail list null.
            importData1st.TorikomiSeteiPrm = data.TorikomiSeteiPrm;
            importData1st.TorikomiKagami = data.TorikomiKagami;
            importData1st.CompassNaigaiList = data.CompassNaigaiList;
            importData1st.CompassShiageList = data.CompassShiageList;
            importData1st.CompassBukenSeteiDetail = data.CompassBukenSeteiDetail;
            importData1st.UwagakiseteiPrm = data.UwagakiseteiPrm;

            // On NG, writeImportData has already set the DB_ERROR status, so the result only needs
            // to be passed up.
            if (!this.writeImportData(importData1st))
            {
                return false;
            }


            WsImportData importData2nd = new WsImportData();
            // Every member except the one read below is left null, so this batch carries only the
            // uchiwake detail list.
            importData2nd.TorikomiSeteiPrm = null;
            importData2nd.TorikomiKagami = null;
            importData2nd.CompassNaigaiList = null;
            importData2nd.CompassShiageList = null;
            importData2nd.CompassBukenSeteiDetail = null;
            importData2nd.UwagakiseteiPrm = null;

            // This file must exist, because File.OpenRead throws when the path is missing, unlike
            // the optional file handled further down.
            using (Stream stream = File.OpenRead(Path.Combine(this.dataDirectory.FullName, "UdtDataTorikomiUchiwakeDetail.bin")))
            {
                // The `as` cast gives null when the stream holds a different type, and the batch
                // is then sent with that member null rather than failing.
                importData2nd.TorikomiUchiwakeDetail = this.formatter.Deserialize(stream) as IEnumerable<UdtDataTorikomiUchiwakeDetail>;
            }

            if (!this.writeImportData(importData2nd))
            {
                return false;
            }


            WsImportData importData3rd = new WsImportData();
            importData3rd.TorikomiSeteiPrm = null;
            importData3rd.TorikomiKagami = null;
            importData3rd.CompassNaigaiList = null;
            importData3rd.CompassShiageList = null;
            importData3rd.CompassBukenSeteiDetail = null;
            importData3rd.UwagakiseteiPrm = null;
            importData3rd.TorikomiUchiwakeDetail = null;

            using (Stream stream = File.OpenRead(Path.Combine(this.dataDirectory.FullName, "UdtDataTorikomiUchiwakeTekiyo.bin")))
            {
                // Same pattern as the detail file: a type mismatch leaves this member null instead
                // of raising an error.
                importData3rd.TorikomiUchiwakeTekiyo = this.formatter.Deserialize(stream) as IEnumerable<UdtDataTorikomiUchiwakeTekiyo>;
            }

            if (!this.writeImportData(importData3rd))
            {
                return false;
            }


            WsImportData importData4th = new WsImportData();
            importData4th.TorikomiSeteiPrm = null;
            importData4th.TorikomiKagami = null;
            importData4th.CompassNaigaiList = null;
            importData4th.CompassShiageList = null;
            importData4th.CompassBukenSeteiDetail = null;
            importData4th.UwagakiseteiPrm = null;
            importData4th.TorikomiUchiwakeDetail = null;
            importData4th.TorikomiUchiwakeTekiyo = null;

            string torikomiUchiwakeDalrivoBikoPath = Path.Combine(this.dataDirectory.FullName, "UdtDataTorikomiUchiwakeDalrivoBiko.bin");
            // This file is optional, and when it is absent the fourth call is skipped entirely
            // while the import still returns true.
            if (File.Exists(torikomiUchiwakeDalrivoBikoPath))
            {
                using (Stream stream = File.OpenRead(torikomiUchiwakeDalrivoBikoPath))
                {
                    importData4th.TorikomiUchiwakeDalrivoBiko = this.formatter.Deserialize(stream) as IEnumerable<UdtDataTorikomiUchiwakeDalrivoBiko>;
                }

                if (!this.writeImportData(importData4th))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 取込データで使用する型のみを許可するバインダー。
        /// </summary>
        private sealed class ImportDataBinder : SerializationBinder
        {
            /// <summary>
            /// Rebuilds an assembly-qualified name from the names recorded in the stream. A type
            /// that cannot be resolved, or is not allowed, throws SerializationException carrying
            /// the type name, which stops deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes GetType return null for an unknown type instead of throwing,
                // so both rejection cases reach the same exception.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !isAllowedType(type))
                {
                    throw new SerializationException(typeName);
                }
                return type;
            }

            private static bool isAllowedType(Type type)
            {
                // Arrays are judged by their element type, so UdtX[] passes only if UdtX passes,
                // and nested arrays recurse.
                if (type.IsArray)
                {
                    return isAllowedType(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    // Only List<T> and Nullable<T> are accepted, each argument checked
                    // recursively. For example, List<int?> passes through List<> to Nullable<> to
                    // the primitive int, while Dictionary<,> is rejected.
                    Type definition = type.GetGenericTypeDefinition();
                    return (definition == typeof(List<>) || definition == typeof(Nullable<>))
                        && type.GetGenericArguments().All(t => isAllowedType(t));
                }
                // Leaf types allowed are primitives, string, decimal, DateTime, or any type
                // defined in the same assembly as UdtDataTorikomiUchiwakeDetail.
                return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                    || type.Assembly == typeof(UdtDataTorikomiUchiwakeDetail).Assembly;
            }
        }

        /// <summary>
        /// 明細系のパラメーターを作成しデータインポートを行います。
        /// </summary>
        /// <returns>処理結果</returns>
        private bool writeMeisaiData()
        {
            // The detail list passes through cutCrlfFrmMeisaiBiko before it is placed in the
            // batch, so the rows sent are the rows after that call.
            this.cutCrlfFrmMeisaiBiko(this.meisaiDetailList);

            // Only the three meisai members are filled, so every other table parameter of this
            // call is built from null.
            WsImportData importMeisaiData = new WsImportData();

            importMeisaiData.TorikomiMeisaiDetail = this.meisaiDetailList;
            importMeisaiData.TorikomiMeisaiTekiyo = this.meisaiTekiyoList;
            importMeisaiData.TorikomiMeisaiDalrivoBiko = this.meisaiDalrivoBikoList;

            if (!this.writeImportData(importMeisaiData))
            {
                return false;
            }

            // The lists are cleared only after a successful send, so the next chunk starts empty.
            // After a failure the rows stay in place and false is returned.
            this.meisaiDetailList.Clear();
            this.meisaiTekiyoList.Clear();
            // sendMeisaiDataCinetV1 never assigns this list, so it can still be null here.
            if (this.meisaiDalrivoBikoList != null)
            {
                this.meisaiDalrivoBikoList.Clear();
            }

            return true;
        }

        /// <summary>
        /// データインポートNGステータスを設定します。
        /// </summary>
        private void setStatusNg()
        {
            // Shared failure path for writeImportData: it sets DB_ERROR and then calls
            // returnResponse, whose result is not used.
            this.setStatus(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.DB_ERROR);
            this.returnResponse();
        }

        /// <summary>
        /// 整理Noを取得します。
        /// </summary>
        /// <returns>処理結果</returns>
        private bool getSeiriNo()
        {
            IEnumerable<UdtKeyNoPrm> udtKeyNoPrms;

            using (var db = this.getDataBaseAccess(
                typeof(Procedure.WriteDatatorikomiII_GetSeiriNo).Name, "getSeiriNo"))
            {
                udtKeyNoPrms = db.ExecProcedure<UdtKeyNoPrm>();

                // An NG return and an empty row set both give false, and neither sets a status.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NG)
                {
                    return false;
                }
                else if (udtKeyNoPrms.Count() == 0)
                {
                    return false;
                }

                // Only the first row's SERCHKEY_NO is used, and it becomes the key for every later
                // writeImportData and flush call until this method runs again.
                this.seiriNo = udtKeyNoPrms.First().SERCHKEY_NO;
            }

            return true;
        }

        /// <summary>
        /// データインポートを行います。
        /// </summary>
        /// <param name="importData">パラメーター群</param>
        /// <returns>処理結果</returns>
        private bool writeImportData(WsImportData importData)
        {
            using (var db = this.getDataBaseAccess(
                typeof(Procedure.WriteDatatorikomiII_AppendData).Name, "writeImportData"))
            {
                // Every batch sends the same seiriNo, which is how separate calls add to one
                // import.
                db.SetParam("SeiriNo", SqlDbType.BigInt, this.seiriNo);
                // 取込設定パラメーターは単一
                db.SetParam("UdtDataTorikomiSeteiPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDataTorikomiSeteiPrm>(
                    importData.TorikomiSeteiPrm == null ? null : new UdtDataTorikomiSeteiPrm[] { importData.TorikomiSeteiPrm }
                    ));
                // All twelve table parameters are set on every call, whichever members a batch
                // fills; the unfilled ones are built from null lists.
                db.SetParam("UdtDataTorikomiKagami", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDataTorikomiKagami>(importData.TorikomiKagami));
                db.SetParam("UdtDataTorikomiUchiwakeDetail", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDataTorikomiUchiwakeDetail>(importData.TorikomiUchiwakeDetail));
                db.SetParam("UdtDataTorikomiUchiwakeTekiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDataTorikomiUchiwakeTekiyo>(importData.TorikomiUchiwakeTekiyo));
                db.SetParam("UdtDataTorikomiMeisaiDetail", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDataTorikomiMeisaiDetail>(importData.TorikomiMeisaiDetail));
                db.SetParam("UdtDataTorikomiMeisaiTekiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDataTorikomiMeisaiTekiyo>(importData.TorikomiMeisaiTekiyo));
                db.SetParam("UdtNaigaiKbn", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtNaigaiKbn>(importData.CompassNaigaiList));
                db.SetParam("UdtShiageKbn", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtShiageKbn>(importData.CompassShiageList));
                db.SetParam("UdtIOBukenSeteiDetail", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtIOBukenSeteiDetail>(importData.CompassBukenSeteiDetail));
                db.SetParam("UdtUwagakiSeteiPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtUwagakiSeteiPrm>(importData.UwagakiseteiPrm));
                db.SetParam("UdtDataTorikomiUchiwakeDalrivoBiko", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDataTorikomiUchiwakeDalrivoBiko>(importData.TorikomiUchiwakeDalrivoBiko));
                db.SetParam("UdtDataTorikomiMeisaiDalrivoBiko", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtDataTorikomiMeisaiDalrivoBiko>(importData.TorikomiMeisaiDalrivoBiko));
                db.ExecProcedure();

                // Only an explicit NG counts as failure here; any other return value leads to
                // true.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NG)
                {
                    // Sets DB_ERROR before returning false, so callers only need to propagate the
                    // result.
                    this.setStatusNg();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// データインポート転送を行います。
        /// </summary>
        /// <param name="modeKbn">モード区分</param>
        /// <returns>処理結果</returns>
        private bool flush(int modeKbn)
        {
            using (var db = this.getDataBaseAccess(
                typeof(Procedure.WriteDatatorikomiII_FlushData).Name, "flush"))
            {
                // Uses the seiriNo from getSeiriNo, so this must run after the batches for that
                // number have been written. An NG result gives false with no status set.
                db.SetParam("SeiriNo", SqlDbType.BigInt, this.seiriNo);
                db.SetParam("ModeKbn", SqlDbType.Int, modeKbn);

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NG)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 工事件名を再計算を行います。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>処理結果</returns>
        private bool reCalc(int? bukenNo)
        {
            using (var db = this.getDataBaseAccess(
                typeof(Procedure.WriteBukenReCalc).Name, "reCalc"))
            {
                // bukenNo is passed to the procedure as given, including null.
                db.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NG)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region 明細データ送信の各ファイルの特殊処理
        /// <summary>
        /// CINETV1の明細データ送信を行います。
        /// </summary>
        /// <returns>処理結果</returns>
        private bool sendMeisaiDataCinetV1()
        {
            // Capacity matches the chunk size, because the lists are sent and cleared once they
            // reach about SEND_MEISAI_COUNT rows.
            this.meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            this.meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);

            // Meisai number that tekiyo rows attach to. It stays null until a detail row is
            // created under the first destination pattern.
            long? mainKariMeisaiNo = null;
            // Running display order for tekiyo rows under the current main meisai. It is reset to
            // 1 whenever a new main meisai starts.
            int dispNo = 1; // 明細表示順番

            foreach (DObjCinetFileWorkV1 meisai in this.cinetV1MeisaiCollection)
            {
                // Each source row is processed once per destination pattern, so one source row can
                // yield one detail row per torikomisakiList entry.
                foreach (VmCheckList torikomisaki in this.torikomisakiList)
                {
                    int torikomiPatern = torikomisaki.HanyoMeishoKbn.Value;

                    // 要素番号 = 明細表示順
                    // 要素数 = 適用欄の表示順
                    if (!meisai.Tekiyo_Gyo_Flg ||
                        meisai.Disp_No == 1)
                    {
                        UdtDataTorikomiMeisaiDetail meisaiDetail = new UdtDataTorikomiMeisaiDetail
                        {
                            MEISAI_NO = meisai.Kari_Meisai_No,
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            UCHIWAKE_NO = meisai.Kari_Uchiwake_No,
                            OYA_MEISAI_NO = meisai.Kari_Oya_Meisai_No,
                            MOTO_TEI_KBN = torikomiPatern,
                            MEISAI_ZOKUSEI_KBN = meisai.Zokusei_Kbn,
                            MEISAI_SHUBETSU_KBN = meisai.Shubetsu_Kbn,
                            KEI_KBN = meisai.Kei_Kbn,
                            DISP_NO = meisai.Disp_No,
                            TORIKOMI_GAIBU_SYSTEM_KBN = this.torikomiSetei.DATA_KEISHIKI,
                            TORIKOMI_GAIBU_BUZAI_CD = meisai.CIN_1279_KENSETSU_SHIKIZAI_CD,
                            MEISAI_SU = meisai.CIN_1218_MEISAI_SU,
                            MEISAI_SU_RT = 1,
                            HOKYU_RT = 1,
                            TANI_NM = meisai.CIN_1219_MEISAI_SU_TANI,
                            TNKA_KAKE_RT = 1,
                            TEIKA_RT = 1,
                            MEISAI_TN = meisai.CIN_1222_TANKA,
                            MEISAI_KG = meisai.CIN_1223_MEISAI_KG,
                            KANKEIGIRI_FLG = false,
                            KAI_SHUBETSU_KBN = 0,
                            TEIKA_KG = meisai.CIN_1292_TEIKA
                        };

                        if (!String.IsNullOrEmpty(meisai.CIN_1213_HINMEI_NM))
                        {
                            meisaiDetail.MEISAI_NM = meisai.CIN_1213_HINMEI_NM;
                        }

                        if (!String.IsNullOrEmpty(meisai.CIN_1251_MEISAIBETSU_BIKO))
                        {
                            meisaiDetail.MEISAI_BIKO = meisai.CIN_1251_MEISAIBETSU_BIKO;
                        }

                        meisaiDetail.MEISAI_SU_UCHI_KBN = 0;
                        // Decimal digit counts are derived from the quantity and unit price just
                        // copied in, with the second argument differing between the two.
                        meisaiDetail.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisaiDetail.MEISAI_SU, false);
                        meisaiDetail.MEISAI_KIN_UCHI_KBN = 0;
                        meisaiDetail.MEISAI_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisaiDetail.MEISAI_TN, true);

                        // Multi-line spec text, meaning text that contains STR_CRLF, marks the row
                        // with TEKIYO_KAISHI_KBN 1.
                        if (!String.IsNullOrEmpty(meisai.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM) &&
                            meisai.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM.Contains(STR_CRLF))
                        {
                            meisaiDetail.TEKIYO_KAISHI_KBN = 1;
                        }
                        else
                        {
                            // 今回仕様では設定しない。
                            meisaiDetail.TEKIYO_KAISHI_KBN = 0;
                        }

                        this.meisaiDetailList.Add(meisaiDetail);

                        // 明細先頭に作業工科が入ることがあるので設計工科指定時は作業工科Noを明細NOに設定
                        if (torikomiPatern == this.torikomisakiList.First().HanyoMeishoKbn)
                        {
                            dispNo = 1;
                            mainKariMeisaiNo = meisai.Kari_Meisai_No;
                        }

                        // TEIKA_RT stays 1 when the list price is 0 or null. Otherwise it is 0 for
                        // a zero or null unit price, or unit price divided by list price rounded
                        // to 4 places, for example 1000 / 3000 = 0.3333.
                        if (meisaiDetail.TEIKA_KG != 0 && meisaiDetail.TEIKA_KG != null)
                        {
                            if ((meisaiDetail.MEISAI_TN) == 0 || (meisaiDetail.MEISAI_TN) == null)
                            {
                                // NOP 歩掛計算せず0設定
                                meisaiDetail.TEIKA_RT = 0;
                            }
                            else
                            {
                                // （明細単価÷定価金額）小数第５位を四捨五入する
                                meisaiDetail.TEIKA_RT = Math.Round((Decimal)((meisaiDetail.MEISAI_TN) / (meisaiDetail.TEIKA_KG)), 4);
                            }
                        }
                        else
                        {
                            meisaiDetail.TEIKA_RT = 1;
                        }
                    }

                    // Counts the tekiyo lines added for this pattern so dispNo can advance by that
                    // amount below.
                    int tekiyoIndex = 0;

                    if (!String.IsNullOrEmpty(meisai.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM))
                    {
                        // 先頭行の時に事業上段を入れること
                        if (meisai.Tekiyo_Gyo_Flg &&
                            torikomiPatern == this.torikomisakiList.Last().HanyoMeishoKbn &&
                            dispNo == 1)
                        {
                            FileImportUtility.SetJigyoJodan(this.meisaiDetailList, mainKariMeisaiNo);
                        }

                        // CRLF is first changed to \n and then split, so "A\r\nB" gives two rows
                        // with DISP_NO dispNo and dispNo + 1. Empty segments are kept, so a
                        // trailing CRLF adds an empty line.
                        foreach (var tekiyo in meisai.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM.Replace(STR_CRLF, "\n").Split("\n".ToCharArray()))
                        {
                            UdtDataTorikomiMeisaiTekiyo meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo
                            {
                                MEISAI_NO = mainKariMeisaiNo,
                                MOTO_TEI_KBN = torikomiPatern,
                                DISP_NO = dispNo + tekiyoIndex,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = tekiyo
                            };

                            this.meisaiTekiyoList.Add(meisaiTekiyo);
                            tekiyoIndex++;
                        }
                    }

                    // Only the last pattern advances dispNo, so every pattern's tekiyo rows for
                    // one source row reuse the same numbers. With dispNo 1 and two lines, each
                    // pattern gets 1 and 2, and dispNo then becomes 3.
                    if (torikomiPatern == this.torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        dispNo += tekiyoIndex;
                    }
                }

                // The size is checked once per source row, after all its patterns are added, so a
                // chunk can exceed SEND_MEISAI_COUNT by up to one less than the number of
                // patterns.
                if (this.meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                {
                    if (!this.writeMeisaiData())
                    {
                        return false;
                    }
                }
            }

            // Sends whatever remains after the loop; this call is made even when both lists are
            // empty.
            if (!this.writeMeisaiData())
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
