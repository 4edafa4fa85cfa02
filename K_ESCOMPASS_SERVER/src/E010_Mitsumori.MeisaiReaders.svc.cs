/*
 * Reads estimate meisai rows through a few stored procedures, stores them in web-service data
 * objects and returns the procedure's status. Many small wrappers fix only the argument set:
 * meisai number, target kbn, hierarchy kbn, extraction kbn and threshold. The wrappers feed
 * readMeisaiDetail, selectMeisaiTekiyo, readGyoushabetsuMeisaiDetail or
 * readGyoushabetsuMeisaiTekiyo, and all four of those go through readList to bind seven parameters
 * and run the procedure. The detail readers replace ws.MeisaiDetailList, while the tekiyo readers
 * append to ws.MeisaiTekiyoList under a lock on ws, so a fresh tekiyo read needs that list cleared
 * first. The search* methods write into the meisaiData field, which must be set before they run,
 * and executeTransaction turns any exception thrown by such a search into NG.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積[E010]: 明細データ(詳細・摘要タブ)、業者別明細データ(詳細・摘要タブ)、明細情報作成の取得処理。
    /// 各処理は結果を渡されたウェブサービスデータオブジェクトに格納し、ストアドの戻り値を返す。
    /// 抽出区分 CHUSHUTSU_KBN: 0 全件、1 見積、2 受注、3 見積・受注。階層区分 KAISO_KBN: 1 当階層、2 階明細。
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region 明細データ(詳細タブ): GetMeisaiDataDetail

        /// <summary>明細データの取得処理 (this.Dba.GetMitsumori… として呼ばれる)</summary>
        private E010_Mitsumori Dba
        {
            // Returns the instance itself, so a call such as this.Dba.GetMitsumoriMeisaiInfo(...)
            // runs on the same object and shares its state, including the meisaiData field.
            get { return this; }
        }

        /// <summary>見積明細情報 (親明細) を取得します。cnt 件を区切りに取得します。</summary>
        private RETURN_VALUE GetMitsumoriMeisaiInfo(long? bukenNo, long? uchiwakeNo, int taishoMototei, int? cnt, WsMeisaiData ws)
        {
            // Sends hierarchy kbn 1 and extraction kbn 1 with no meisai number; cnt goes out as
            // the SHIKIICHI threshold and taishoMototei as TAISHO_MOTO_TEI_KBN.
            return readMeisaiDetail(ws, bukenNo, uchiwakeNo, null, taishoMototei, 1, 1, cnt);
        }

        /// <summary>見積明細情報 (親明細) を全件取得します。</summary>
        private RETURN_VALUE GetMitsumoriMeisaiInfoAll(long? bukenNo, long? uchiwakeNo, int taishoMototei, int? cnt, WsMeisaiData ws)
        {
            // Unlike GetMitsumoriMeisaiInfo, this sends hierarchy kbn 2, extraction kbn 0 and a
            // null SHIKIICHI.
            return readMeisaiDetail(ws, bukenNo, uchiwakeNo, null, taishoMototei, 2, 0, null);
        }

        /// <summary>見積会社情報 (明細 meisaiNo の子明細) を取得します。</summary>
        private RETURN_VALUE GetMitsumoriKaisyaInfo(long? bukenNo, long? uchiwakeNo, WsMeisaiData ws, long meisaiNo)
        {
            // Narrows the read to one parent line by passing meisaiNo, with a null target kbn,
            // hierarchy kbn 2 and extraction kbn 1.
            return readMeisaiDetail(ws, bukenNo, uchiwakeNo, meisaiNo, null, 2, 1, null);
        }

        /// <summary>見積会社情報 (明細 meisaiNo の子明細) を全件取得します。</summary>
        private RETURN_VALUE GetMitsumoriKaisyaInfoAll(long? bukenNo, long? uchiwakeNo, WsMeisaiData ws, long meisaiNo)
        {
            // Same arguments as GetMitsumoriKaisyaInfo except extraction kbn 0 instead of 1.
            return readMeisaiDetail(ws, bukenNo, uchiwakeNo, meisaiNo, null, 2, 0, null);
        }

        /// <summary>明細明細 (ReadMeisaiDetailList) を ws.MeisaiDetailList に取得します。</summary>
        private RETURN_VALUE readMeisaiDetail(WsMeisaiData ws, long? bukenNo, long? uchiwakeNo, long? meisaiNo, int? mototeiKbn, int? kaisoKbn, int? chushutsuKbn, int? shikiichi, [CallerMemberName] string memberName = "")
        {
            // The result replaces ws.MeisaiDetailList rather than adding to it, so when two calls
            // use one ws only the later result remains. The [CallerMemberName] default fills
            // memberName with the calling wrapper's name, e.g. "GetMitsumoriKaisyaInfo", and
            // readList hands that name to getDataBaseAccess.
            return readList<UdtIOMeisaiDetail>(typeof(Procedure.ReadMeisaiDetailList).Name, list => ws.MeisaiDetailList = list,
                bukenNo, uchiwakeNo, meisaiNo, mototeiKbn, kaisoKbn, chushutsuKbn, shikiichi, memberName);
        }

        #endregion

        #region 明細データ(摘要タブ): GetMeisaiDataTekiyo

        /// <summary>階明細を取得します。</summary>
        private RETURN_VALUE selectKaiMeisai(ref WsMeisaiData ws, long? meisaiNo, int? cnt)
        {
            // Only meisaiNo narrows the read; the property and breakdown numbers are null, with
            // hierarchy kbn 2, extraction kbn 1 and cnt as threshold. The ref ws is never
            // reassigned, so the caller's variable keeps pointing at the same object.
            return selectMeisaiTekiyo(ws, null, null, meisaiNo, null, 2, 1, cnt);
        }

        /// <summary>集計元明細を取得します。</summary>
        private RETURN_VALUE selectShukeiMoto(ref WsMeisaiData ws, int? bukenNo)
        {
            // selectShukeiMoto and selectTateneMeisai send the same kbn values (hierarchy 1,
            // extraction 0, no threshold); this one differs only in leaving uchiwakeNo null.
            return selectMeisaiTekiyo(ws, bukenNo, null, null, null, 1, 0, null);
        }

        /// <summary>建値明細を取得します。</summary>
        private RETURN_VALUE selectTateneMeisai(ref WsMeisaiData ws, int? bukenNo, long? uchiwakeNo)
        {
            // Same kbn values as selectShukeiMoto, but uchiwakeNo is also sent.
            return selectMeisaiTekiyo(ws, bukenNo, uchiwakeNo, null, null, 1, 0, null);
        }

        /// <summary>内訳明細を取得します。</summary>
        private RETURN_VALUE selectUchiwakeMeisai(ref WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? cnt)
        {
            // Sends all three numbers with hierarchy kbn 2 and extraction kbn 1, the same kbn pair
            // as selectKaiMeisai.
            return selectMeisaiTekiyo(ws, bukenNo, uchiwakeNo, meisaiNo, null, 2, 1, cnt);
        }

        /// <summary>作業土明細を取得します。</summary>
        private RETURN_VALUE selectSagyoudoMeisai(ref WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, int? cnt, string taishoMototei)
        {
            // Convert.ToInt32 turns the string target kbn into an int. "2" gives 2 and a null
            // string gives 0, while a non-numeric string throws FormatException before any
            // database call.
            return selectMeisaiTekiyo(ws, bukenNo, uchiwakeNo, null, Convert.ToInt32(taishoMototei), 1, 1, cnt);
        }

        /// <summary>明細層別を取得します。</summary>
        private RETURN_VALUE selectMeisaiSoubetsu(ref WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, int? cnt, string taishoMototei)
        {
            // Same arguments as selectSagyoudoMeisai except extraction kbn 2, with the same
            // string-to-int conversion of taishoMototei.
            return selectMeisaiTekiyo(ws, bukenNo, uchiwakeNo, null, Convert.ToInt32(taishoMototei), 1, 2, cnt);
        }

        /// <summary>
        /// 明細摘要 (ReadMeisaiTekiyoList) を ws.MeisaiTekiyoList に追加します。
        /// Two lookups of one request may fill the same object at once, so rows are appended under a lock.
        /// </summary>
        private RETURN_VALUE selectMeisaiTekiyo(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? mototeiKbn, int? kaisoKbn, int? chushutsuKbn, int? shikiichi, [CallerMemberName] string memberName = "")
        {
            // Rows go to append instead of being assigned, so each call adds to
            // ws.MeisaiTekiyoList. If one call reads 2 rows and another then reads 3, the list
            // holds 5 rows, in the order the calls completed.
            return readList<UdtIOMeisaiTekiyo>(typeof(Procedure.ReadMeisaiTekiyoList).Name, list => append(ws, list),
                bukenNo, uchiwakeNo, meisaiNo, mototeiKbn, kaisoKbn, chushutsuKbn, shikiichi, memberName);
        }

        #endregion

        #region 業者別明細データ(詳細タブ): GetGyoushabetsuMeisaiDataDetail

        /// <summary>全明細を取得します。</summary>
        private RETURN_VALUE ExecGetAllMeisaiDataBUS(int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? cnt, int? taishoMototei, ref WsMeisaiData ws)
        {
            // This is the only one of these six BUS readers that passes both meisaiNo and
            // taishoMototei; it sends hierarchy kbn 2, extraction kbn 0 and cnt as threshold.
            return readGyoushabetsuMeisaiDetail(ws, bukenNo, uchiwakeNo, meisaiNo, taishoMototei, 2, 0, cnt);
        }

        /// <summary>見積明細を取得します。</summary>
        private RETURN_VALUE ExecGetMitsumoriMeisaiDataBUS(int? bukenNo, long? uchiwakeNo, int? cnt, ref WsMeisaiData ws)
        {
            // Sends hierarchy kbn 1, extraction kbn 1 and cnt as threshold. The uchiwake, juchuu
            // and mitsumori-with-juchuu readers keep hierarchy kbn 1 and vary the extraction kbn
            // (0, 2, 3) and whether cnt is sent.
            return readGyoushabetsuMeisaiDetail(ws, bukenNo, uchiwakeNo, null, null, 1, 1, cnt);
        }

        /// <summary>内訳明細を取得します。</summary>
        private RETURN_VALUE ExecGetUchiwakeMeisaiDataBUS(int? bukenNo, long? uchiwakeNo, ref WsMeisaiData ws)
        {
            // Sends no threshold and extraction kbn 0.
            return readGyoushabetsuMeisaiDetail(ws, bukenNo, uchiwakeNo, null, null, 1, 0, null);
        }

        /// <summary>受注データ用明細を取得します。</summary>
        private RETURN_VALUE ExecGetJuchuuDataBUS(int? bukenNo, long? uchiwakeNo, ref WsMeisaiData ws)
        {
            // Extraction kbn 2 with hierarchy kbn 1 and no threshold.
            return readGyoushabetsuMeisaiDetail(ws, bukenNo, uchiwakeNo, null, null, 1, 2, null);
        }

        /// <summary>見積・受注マージ用明細を取得します。</summary>
        private RETURN_VALUE ExecGetMitsumoriMeisaiWithJuchuuDataBUS(int? bukenNo, long? uchiwakeNo, int? cnt, ref WsMeisaiData ws)
        {
            return readGyoushabetsuMeisaiDetail(ws, bukenNo, uchiwakeNo, null, null, 1, 3, cnt);
        }

        /// <summary>受注明細 (階明細) を取得します。</summary>
        private RETURN_VALUE ExecGetJuchuuMeisaiDataBUS(int? bukenNo, long? uchiwakeNo, int? cnt, ref WsMeisaiData ws)
        {
            // Hierarchy kbn 2 with extraction kbn 2 and cnt as threshold; ExecGetJuchuuDataBUS
            // sends the same extraction kbn with hierarchy kbn 1.
            return readGyoushabetsuMeisaiDetail(ws, bukenNo, uchiwakeNo, null, null, 2, 2, cnt);
        }

        /// <summary>業者別明細明細 (ReadGyoushabetsuMeisaiDetailList) を ws.MeisaiDetailList に取得します。</summary>
        private RETURN_VALUE readGyoushabetsuMeisaiDetail(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? mototeiKbn, int? kaisoKbn, int? chushutsuKbn, int? shikiichi, [CallerMemberName] string memberName = "")
        {
            // Same flow as readMeisaiDetail against the gyoushabetsu procedure; it also replaces
            // ws.MeisaiDetailList, so this reader and readMeisaiDetail overwrite each other when
            // given the same ws.
            return readList<UdtIOMeisaiDetail>(typeof(Procedure.ReadGyoushabetsuMeisaiDetailList).Name, list => ws.MeisaiDetailList = list,
                bukenNo, uchiwakeNo, meisaiNo, mototeiKbn, kaisoKbn, chushutsuKbn, shikiichi, memberName);
        }

        #endregion

        #region 業者別明細データ(摘要タブ): GetGyoushabetsuMeisaiDataTekiyo

        /// <summary>階明細・階明細摘要を全件取得します。</summary>
        private RETURN_VALUE SetGyoushabetsuKaiMeisaiTekiyoData(int? bukenNo, long? uchiwakeNo, ref WsMeisaiData ws)
        {
            // This overload takes no meisaiNo and sends extraction kbn 0; the overload with
            // meisaiNo sends extraction kbn 1, and both send hierarchy kbn 2.
            return readGyoushabetsuMeisaiTekiyo(ws, bukenNo, uchiwakeNo, null, 2, 0, null);
        }

        /// <summary>明細 meisaiNo の階明細・階明細摘要を取得します。</summary>
        private RETURN_VALUE SetGyoushabetsuKaiMeisaiTekiyoData(int? bukenNo, long? uchiwakeNo, long? meisaiNo, ref WsMeisaiData ws)
        {
            return readGyoushabetsuMeisaiTekiyo(ws, bukenNo, uchiwakeNo, meisaiNo, 2, 1, null);
        }

        /// <summary>要算明細・要算明細摘要を取得します。</summary>
        private RETURN_VALUE SetGyoushabetsuYousanMeisaiTekiyoData(int? bukenNo, long? uchiwakeNo, long? meisaiNo, ref WsMeisaiData ws)
        {
            // The hierarchy kbn 1 readers here differ only in extraction kbn: 0 here, 1 for the
            // keika read, 2 for meisai tekiyo and 3 for tekiyo.
            return readGyoushabetsuMeisaiTekiyo(ws, bukenNo, uchiwakeNo, meisaiNo, 1, 0, null);
        }

        /// <summary>経過摘要を取得します (shikiichi: 識別位置、-1 は指定なし)。</summary>
        private RETURN_VALUE SetGyoushabetsuKeikaTekiyoData(int? shikiichi, int? bukenNo, long? uchiwakeNo, ref WsMeisaiData ws)
        {
            // shikiichi passes straight through as SHIKIICHI, with no meisaiNo.
            return readGyoushabetsuMeisaiTekiyo(ws, bukenNo, uchiwakeNo, null, 1, 1, shikiichi);
        }

        /// <summary>明細摘要を取得します。</summary>
        private RETURN_VALUE SetGyoushabetsuMeisaiTekiyoData(int? bukenNo, long? uchiwakeNo, long? meisaiNo, ref WsMeisaiData ws)
        {
            return readGyoushabetsuMeisaiTekiyo(ws, bukenNo, uchiwakeNo, meisaiNo, 1, 2, null);
        }

        /// <summary>摘要を取得します。</summary>
        private RETURN_VALUE SetGyoushabetsuTekiyoData(int? bukenNo, long? uchiwakeNo, long? meisaiNo, ref WsMeisaiData ws)
        {
            return readGyoushabetsuMeisaiTekiyo(ws, bukenNo, uchiwakeNo, meisaiNo, 1, 3, null);
        }

        /// <summary>
        /// 業者別明細摘要 (ReadGyoushabetsuMeisaiTekiyoList) を ws.MeisaiTekiyoList に追加します。
        /// Two lookups of one request may fill the same object at once, so rows are appended under a lock.
        /// </summary>
        private RETURN_VALUE readGyoushabetsuMeisaiTekiyo(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn, int? chushutsuKbn, int? shikiichi, [CallerMemberName] string memberName = "")
        {
            // The target kbn is always null here. Rows are appended as in selectMeisaiTekiyo, so
            // tekiyo reads and gyoushabetsu tekiyo reads on one ws pile into one array.
            return readList<UdtIOMeisaiTekiyo>(typeof(Procedure.ReadGyoushabetsuMeisaiTekiyoList).Name, list => append(ws, list),
                bukenNo, uchiwakeNo, meisaiNo, null, kaisoKbn, chushutsuKbn, shikiichi, memberName);
        }

        /// <summary>明細摘要を ws.MeisaiTekiyoList の後ろに追加します。</summary>
        private static void append(WsMeisaiData ws, IEnumerable<UdtIOMeisaiTekiyo> list)
        {
            // The lock covers both reading the old array and writing the new one, so no
            // concurrently appended batch is dropped between them. Because it locks ws itself, any
            // other code locking that object also waits here.
            lock (ws)
            {
                // A null list counts as empty. Concat plus ToArray builds a new array each time,
                // so code holding the previous array does not see the added rows.
                ws.MeisaiTekiyoList = (ws.MeisaiTekiyoList ?? new UdtIOMeisaiTekiyo[0]).Concat(list).ToArray();
            }
        }

        /// <summary>
        /// 明細系の一覧を取得して setList に渡し、ストアドの戻り値を返します
        /// (物件NO・内訳NO・明細NO・対象元提区分・階層区分・抽出区分・識別位置)。
        /// </summary>
        private RETURN_VALUE readList<T>(string procedureName, Action<IEnumerable<T>> setList, long? bukenNo, long? uchiwakeNo, long? meisaiNo,
            int? mototeiKbn, int? kaisoKbn, int? chushutsuKbn, int? shikiichi, string memberName)
        {
            // memberName goes with the procedure name to getDataBaseAccess, and the using block
            // disposes the access object even if the procedure throws.
            using (var dba = this.getDataBaseAccess(procedureName, memberName))
            {
                // bukenNo arrives as long? (int? arguments widen implicitly) but is bound as
                // SqlDbType.Int. SetParam is called for all seven parameters, null values
                // included.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);
                dba.SetParam("TAISHO_MOTO_TEI_KBN", SqlDbType.Int, mototeiKbn);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);
                dba.SetParam("CHUSHUTSU_KBN", SqlDbType.Int, chushutsuKbn);
                dba.SetParam("SHIKIICHI", SqlDbType.Int, shikiichi);

                // setList runs before ReturnValue is read, so rows are stored in ws whatever
                // status the procedure returns. If ExecProcedure throws, setList is skipped and ws
                // keeps its previous list.
                setList(dba.ExecProcedure<T>());
                return dba.ReturnValue;
            }
        }

        #endregion

        #region 明細情報作成: GetMeisaiData, GetMeisaiKaiData

        /// <summary>
        /// 検索処理を実行し、例外は NG として返します。
        /// </summary>
        /// <param name="search">検索処理</param>
        private RETURN_VALUE executeTransaction(Func<RETURN_VALUE> search)
        {
            // Any exception from the search delegate is caught and reported only as NG; the
            // exception itself is not passed on.
            try
            {
                return search();
            }
            catch (Exception)
            {
                return RETURN_VALUE.NG;
            }
        }

        /// <summary>GetMeisaiData の回答: 検索処理が読込んだ明細を格納します (1 呼出し 1 オブジェクト)。</summary>
        private WsMeisaiData meisaiData;

        /// <summary>内訳情報を検索します。</summary>
        private RETURN_VALUE searchUchiwakeInfList(int? bukenNo, long? uchiwakeNo)
        {
            // The list read here is only tested for null and then dropped, so this call yields
            // just a status.
            return returnValueOf(readUchiwakeInfList(bukenNo, uchiwakeNo, 1));
        }

        /// <summary>内訳明細情報を検索します。</summary>
        private RETURN_VALUE searchUchiwakeDetailList(int? bukenNo, long? uchiwakeNo)
        {
            // Like searchUchiwakeInfList, it keeps no rows and only maps the helper's result to
            // NORMAL or NG.
            return returnValueOf(readUchiwakeDetailList(bukenNo, uchiwakeNo, 1));
        }

        /// <summary>明細情報を検索します。</summary>
        private RETURN_VALUE searchMeisaiPbList(int? bukenNo, long? uchiwakeNo)
        {
            // Writes into the meisaiData field, which must be assigned before this runs or a
            // NullReferenceException is thrown. The assignment expression yields the list, which
            // returnValueOf maps to a status.
            return returnValueOf(meisaiData.MeisaiList = readMeisaiInfList(bukenNo, uchiwakeNo, null, 1));
        }

        /// <summary>明細摘要情報を検索します。</summary>
        private RETURN_VALUE searchMeisaiTekiyoList(int? bukenNo, long? uchiwakeNo)
        {
            // Assigns rather than appends, so this replaces whatever the tekiyo readers added to
            // meisaiData.MeisaiTekiyoList.
            return returnValueOf(meisaiData.MeisaiTekiyoList = readMeisaiTekiyoList(bukenNo, uchiwakeNo, null, null, 1));
        }

        /// <summary>工費明細情報を検索します。</summary>
        private RETURN_VALUE searchMeisaiKohiList(int? bukenNo, long? uchiwakeNo)
        {
            // A null result is still stored in meisaiData.KohiDetailList before it is reported as
            // NG.
            return returnValueOf(meisaiData.KohiDetailList = readKohiDetailList(bukenNo, uchiwakeNo, null, 1));
        }

        /// <summary>意匠物明細情報を検索します。</summary>
        private RETURN_VALUE searchMeisaiIshikimonoList(int? bukenNo, long? uchiwakeNo)
        {
            return returnValueOf(meisaiData.IshikiDetailList = readIshikiDetailList(bukenNo, uchiwakeNo, null, 1));
        }

        /// <summary>内訳の排他場所 (ロック中の利用者) を検索します。</summary>
        private RETURN_VALUE searchHaitaBasho(int? bukenNo, long? uchiwakeNo)
        {
            // The lock rows returned are not stored; the method yields only the procedure's return
            // value.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadKaisoHaitaLock).Name))
            {
                // The procedure takes a table-valued parameter, so the single property/breakdown
                // key is wrapped in a one-element list and turned into a DataTable by
                // List2DataTable.
                var key = new List<UdtKeyBukenUchiwakePrm> { new UdtKeyBukenUchiwakePrm { BUKEN_NO = bukenNo, UCHIWAKE_NO = uchiwakeNo } };
                dba.SetParam(Procedure.ReadKaisoHaitaLock.PRM_KEY_BUKEN_UCHIWAKE_TYPE, SqlDbType.Structured, key.List2DataTable());

                dba.ExecProcedure<UdtUchiwakeHaitaRet>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 回答明細 (明細 info.MeisaiNo の階明細) の明細・明細明細・明細摘要・工費明細・意匠明細を取得します。
        /// </summary>
        /// <returns>回答明細、DBエラーの場合 null</returns>
        private WsMeisaiData selectMeisaiKaiData(WsMeisaiSelect info)
        {
            // A new object is built per call, so unlike the search methods this does not touch the
            // meisaiData field.
            var ws = new WsMeisaiData();
            // All five reads use hierarchy kbn 2 and run one after another; a failed read does not
            // stop the later ones.
            ws.MeisaiList = readMeisaiInfList(info.BukenNo, info.UchiwakeNo, info.MeisaiNo, 2);
            ws.MeisaiDetailList = readMeisaiDetailList(info.BukenNo, info.UchiwakeNo, info.MeisaiNo, null, 2);
            ws.MeisaiTekiyoList = readMeisaiTekiyoList(info.BukenNo, info.UchiwakeNo, info.MeisaiNo, null, 2);
            ws.KohiDetailList = readKohiDetailList(info.BukenNo, info.UchiwakeNo, info.MeisaiNo, 2);
            ws.IshikiDetailList = readIshikiDetailList(info.BukenNo, info.UchiwakeNo, info.MeisaiNo, 2);

            // A single null list makes the whole answer null, so callers get either all five lists
            // or nothing.
            if (ws.MeisaiList == null || ws.MeisaiDetailList == null || ws.MeisaiTekiyoList == null
                || ws.KohiDetailList == null || ws.IshikiDetailList == null)
            {
                return null;
            }
            return ws;
        }

        #endregion
    }
}
