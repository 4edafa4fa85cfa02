/*
 * Serves estimate-detail operations: negating quantities, bulk reordering, rolling rows up with
 * their children, reading external, full, comparison and filter detail lists, reading and writing
 * sub-estimate contractor data, and updating or clearing chosen-contractor data. Most methods run
 * one stored procedure. They bind inputs as scalars or as table-valued parameters built by
 * DataObjectUtility.List2DataTable, set a success or error status from ReturnValue, and return
 * through returnResponse. SuryoMinus and MeisaiAddUp chain steps instead: they prepare rows with a
 * helper, write them through writeMitsumori, and stop with an error status as soon as a step
 * fails. The three chosen-contractor methods share execSaiyoGyosha and differ only in procedure,
 * parameter name and status values.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積 - 明細(数量マイナス・整列・積上げ・外部明細・全明細・比較)・下見積・最適業者
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region 明細編集

        /// <summary>
        /// 明細数量(-)。指定明細の詳細(戻し・原価戻し)の数量・重量をマイナスにして見積書込で登録し、
        /// マイナス数量表示を更新します。
        /// </summary>
        public bool? SuryoMinus(WsSuryoMinusPrm info)
        {
            // getMinusMeisaiByInf builds the rows to write from the caller's MeisaiInfList; a null
            // result stops the method before anything is written.
            var minusList = this.getMinusMeisaiByInf(info.MeisaiInfList);
            if (minusList == null)
            {
                this.setStatus(ServiceStatusConstant.E010_SURYO_MINUS.ERROR);
                return this.returnResponse<bool?>(false);
            }
            foreach (var udtMei in minusList)
            {
                // Every prepared row gets UPDATE_CD "U" before the list is handed to
                // writeMitsumori.
                udtMei.UPDATE_CD = "U";
            }

            var wsWrite = new WsWriteMitsumoriPrm();
            wsWrite.BukenNo = info.BukenNo;
            wsWrite.MeisaiDetail = minusList;
            // The rows are written first; if writeMitsumori reports an error the method returns
            // false, and UpdateMinusSuryo below is never called.
            if (this.isErrWriteMitsumori(this.writeMitsumori(wsWrite)))
            {
                this.setStatus(ServiceStatusConstant.E010_SURYO_MINUS.ERROR);
                return this.returnResponse<bool?>(false);
            }

            // The keys come from the caller's original MeisaiInfList, not from the prepared rows,
            // and each keeps only BUKEN_NO, UCHIWAKE_NO and MEISAI_NO; ToArray fixes them before
            // they become a table.
            var keyList = info.MeisaiInfList.Select(A => new UdtKeyBukenUchiwakeMeisaiPrm
            {
                BUKEN_NO = A.BUKEN_NO,
                UCHIWAKE_NO = A.UCHIWAKE_NO,
                MEISAI_NO = A.MEISAI_NO
            }).ToArray();

            using (var db = getDataBaseAccess(typeof(Procedure.UpdateMinusSuryo).Name, "SuryoMinus"))
            {
                db.SetParam(Procedure.UpdateMinusSuryo.PRM_KEY_BUKEN_UCHIWAKE_MEISAI_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(keyList));
                // MotoTeiKbnPrmList is passed through unchanged as a second table-valued
                // parameter.
                db.SetParam(Procedure.UpdateMinusSuryo.PRM_KEY_HANYO_NAME_RET_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(info.MotoTeiKbnPrmList));

                db.ExecProcedure();

                // This call runs after the writeMitsumori write has already been made; if it fails
                // the method returns false, and this method itself does not undo that earlier
                // write.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_SURYO_MINUS.SUCCESS);
                    return returnResponse<bool?>(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_SURYO_MINUS.ERROR);
                    return returnResponse<bool?>(false);
                }
            }
        }

        /// <summary>
        /// 明細 整列。指定明細を並び順情報に従って一括で並べ替えます。
        /// </summary>
        public bool? SortIkatsu(WsSortIkatsu info)
        {
            using (var db = getDataBaseAccess(typeof(Procedure.SortMeisaiIkatsu).Name, "SortIkatsu"))
            {
                // The keys of the rows to reorder and the new order entries go in as two separate
                // tables within one procedure call.
                db.SetParam(Procedure.SortMeisaiIkatsu.PRM_KEY_BUKEN_UCHIWAKE_MEISAI_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(info.BukenUchiwakeMeisaiKeyList));
                db.SetParam(Procedure.SortMeisaiIkatsu.PRM_CHANGE_ALL_SORT_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(info.ChangeAllSortList));

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_SORT_IKATSU.SUCCESS);
                    return returnResponse<bool?>(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_SORT_IKATSU.ERROR);
                    return returnResponse<bool?>(false);
                }
            }
        }

        /// <summary>
        /// 明細積上げ。子行を削除対象として書込情報に加え、見積書込で登録します。
        /// </summary>
        public bool? MeisaiAddUp(WsMeisaiAddUp prm)
        {
            // The || short-circuits: if addDeleteChild returns false, writeMitsumori is not
            // called. Both calls take the same WsWriteMitsumoriPrm object, so the rows
            // addDeleteChild adds are part of what gets written; swapping the order would write
            // without them.
            if (!this.addDeleteChild(prm.WsWriteMitsumoriPrm)
                || this.isErrWriteMitsumori(this.writeMitsumori(prm.WsWriteMitsumoriPrm)))
            {
                this.setStatus(ServiceStatusConstant.E010_MEISAI_ADD_UP.ERROR);
                return this.returnResponse<bool?>(false);
            }

            this.setStatus(ServiceStatusConstant.E010_MEISAI_ADD_UP.SUCCESS);
            return this.returnResponse<bool?>(true);
        }

        #endregion

        #region 外部明細・全明細・比較明細

        /// <summary>
        /// 外部見積のメイン明細データ(詳細タブ)を取得します。読めなければ null を返します。
        /// </summary>
        public WsMeisaiData GetGaibuMeisaiDataDetail(WsMeisaiSelect info)
        {
            // Only GaibuMeisaiDetailList is set on this object; its other members are not assigned
            // here.
            var wsMeisai = new WsMeisaiData();
            using (var db = getDataBaseAccess(typeof(Procedure.ReadGaibuMeisaiDetailList).Name, "GetGaibuMeisaiDataDetail"))
            {
                db.SetParam(Procedure.ReadGaibuMeisaiDetailList.PRM_BUKEN_NO_INT, SqlDbType.Int, info.BukenNo);
                db.SetParam(Procedure.ReadGaibuMeisaiDetailList.PRM_MEISAI_NO_BIGINT, SqlDbType.BigInt, info.MeisaiNo);

                wsMeisai.GaibuMeisaiDetailList = db.ExecProcedure<UdtReadGaibuMeisaiDetailListRet>();

                // On failure null is returned from inside the using block; on success the block is
                // disposed first and the status is set afterwards.
                if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_GAIBU_MEISAI_DATA_DETAIL.NG);
                    return returnResponse((WsMeisaiData)null);
                }
            }

            // The status values here are OK and NG, not the SUCCESS/ERROR pair most other methods
            // use; GetGaibuMeisaiDataTekiyo does the same.
            setStatus(ServiceStatusConstant.E010_GET_GAIBU_MEISAI_DATA_DETAIL.OK);
            return returnResponse(wsMeisai);
        }

        /// <summary>
        /// 外部見積のメイン明細データ(摘要タブ)を取得します。読めなければ null を返します。
        /// </summary>
        public WsMeisaiData GetGaibuMeisaiDataTekiyo(WsMeisaiSelect info)
        {
            var wsMeisai = new WsMeisaiData();

            // No database object is opened here. The read goes through readMeisaiTekiyoList, with
            // null and 0 passed for its last two arguments, and a null result is treated as
            // failure.
            wsMeisai.MeisaiTekiyoList = this.readMeisaiTekiyoList(info.BukenNo, info.UchiwakeNo, info.MeisaiNo, null, 0);

            if (wsMeisai.MeisaiTekiyoList == null)
            {
                setStatus(ServiceStatusConstant.E010_GET_GAIBU_MEISAI_DATA_TEKIYO.NG);
                return returnResponse((WsMeisaiData)null);
            }

            setStatus(ServiceStatusConstant.E010_GET_GAIBU_MEISAI_DATA_TEKIYO.OK);
            return returnResponse(wsMeisai);
        }

        /// <summary>
        /// 配置情報読込。指定明細(別紙)の子明細情報を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtMeisaiInf> GetAllChildMeisaiInf(WsWriteMitsumoriPrm info)
        {
            IEnumerable<UdtMeisaiInf> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadMeisaiInfBesshi).Name, "GetAllChildMeisaiInf"))
            {
                // Only info.MeisaiInf is used from the write parameter object; it becomes the key
                // table for the child lookup.
                db.SetParam(Procedure.ReadMeisaiInfBesshi.PRM_MEISAI_INF_KEY_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(info.MeisaiInf));

                results = db.ExecProcedure<UdtMeisaiInf>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_ALL_CHILD_MEISAI_INF.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_ALL_CHILD_MEISAI_INF.ERROR);
                    return returnResponse<IEnumerable<UdtMeisaiInf>>(null);
                }
            }
        }

        /// <summary>
        /// 内訳明細一覧(全部)を取得します(左ツリー)。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtReadMeisaiAll> readMeisaiAll(WsMeisaiSelect param)
        {
            IEnumerable<UdtReadMeisaiAll> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadMeisaiAll).Name, "readMeisaiAll"))
            {
                // BukenNo as int and UchiwakeNo as bigint select the breakdown whose full detail
                // list is read.
                db.SetParam(Procedure.ReadMeisaiAll.PRM_BUKEN_NO_INT, SqlDbType.Int, param.BukenNo);
                db.SetParam(Procedure.ReadMeisaiAll.PRM_UCHIWAKE_NO_BIGINT, SqlDbType.BigInt, param.UchiwakeNo);

                results = db.ExecProcedure<UdtReadMeisaiAll>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_READ_MEISAI_ALL.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_READ_MEISAI_ALL.ERROR);
                    return returnResponse<IEnumerable<UdtReadMeisaiAll>>(null);
                }
            }
        }

        /// <summary>
        /// 物件(見積無名称)作成用の配置データ(明細全部)をまとめて登録します。
        /// </summary>
        public bool WriteMeisaiAllData(IEnumerable<UdtReadMeisaiAll> param)
        {
            using (var db = getDataBaseAccess(typeof(Procedure.WriteMeisaiAll).Name, "WriteMeisaiAllData"))
            {
                // The whole list is written through one table-valued parameter in a single call.
                db.SetParam(Procedure.WriteMeisaiAll.PRM_MEISAI_DATA, SqlDbType.Structured, DataObjectUtility.List2DataTable(param));

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_MEISAI_ALL_DATA.SUCCESS);
                    // The return type here is plain bool rather than bool?, so returnResponse is
                    // called with bool.
                    return returnResponse(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_MEISAI_ALL_DATA.ERROR);
                    return returnResponse(false);
                }
            }
        }

        /// <summary>
        /// 比較見積の明細リスト(比較対象内訳明細全部)を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtReadMeisaiHikaku> GetHikakuMeisaiList(UdtBukenHikakuList udt)
        {
            IEnumerable<UdtReadMeisaiHikaku> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadHikakuUchiwakeMeisaiAll).Name, "GetHikakuMeisaiList"))
            {
                // The comparison key comes from one list entry: BUKEN_NO is bound as the property
                // number and MOTO_TEI_KBN as the kbn parameter, both as int.
                db.SetParam(Procedure.ReadHikakuUchiwakeMeisaiAll.PRM_HIKAKU_BUKEN_NO, SqlDbType.Int, udt.BUKEN_NO);
                db.SetParam(Procedure.ReadHikakuUchiwakeMeisaiAll.PRM_HIKAKU_BUKEN_KBN, SqlDbType.Int, udt.MOTO_TEI_KBN);

                results = db.ExecProcedure<UdtReadMeisaiHikaku>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_HIKAKU_MEISAI_LIST.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_HIKAKU_MEISAI_LIST.ERROR);
                    return returnResponse<IEnumerable<UdtReadMeisaiHikaku>>(null);
                }
            }
        }

        /// <summary>
        /// Excelの読込(面積・率見積)用に、内訳の明細を2つの元定区分で取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtExcelReuptake> GetExcelReuptake(WsExcelrReuptake ws)
        {
            IEnumerable<UdtExcelReuptake> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadMeisaiAllOutPutToExcel).Name, "GetExcelReuptake"))
            {
                db.SetParam(Procedure.ReadMeisaiAllOutPutToExcel.PRM_BUKEN_NO_INT, SqlDbType.Int, ws.BukenNo);
                db.SetParam(Procedure.ReadMeisaiAllOutPutToExcel.PRM_UCHIWAKE_NO_BIGINT, SqlDbType.BigInt, ws.UchiwakeNo);
                // The two MotoTeiKbn values are bound as separate int parameters, so rows for both
                // come back from one call.
                db.SetParam(Procedure.ReadMeisaiAllOutPutToExcel.PRM_MOTO_TEI_KBN_1_INT, SqlDbType.Int, ws.MotoTeiKbn1);
                db.SetParam(Procedure.ReadMeisaiAllOutPutToExcel.PRM_MOTO_TEI_KBN_2_INT, SqlDbType.Int, ws.MotoTeiKbn2);

                results = db.ExecProcedure<UdtExcelReuptake>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_EXCEL_REUPTAKE.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_EXCEL_REUPTAKE.ERROR);
                    return returnResponse<IEnumerable<UdtExcelReuptake>>(null);
                }
            }
        }

        /// <summary>
        /// 摘要からしぼり込み用の明細リスト(明細詳細)を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtMeisaiDetail> GetShiborikomiMeisaiList(WsGetShiborikomiList info)
        {
            IEnumerable<UdtMeisaiDetail> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadShiborikomiMeisaiDetail).Name, "GetShiborikomiMeisaiList"))
            {
                // MeisaiInfKeyList is the only input; each key becomes one row of the table
                // parameter.
                db.SetParam(Procedure.ReadShiborikomiMeisaiDetail.PRM_MEISAI_INF_KEY_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(info.MeisaiInfKeyList));

                results = db.ExecProcedure<UdtMeisaiDetail>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_SHIBORIKOMI_MEISAI_LIST.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_SHIBORIKOMI_MEISAI_LIST.ERROR);
                    return returnResponse<IEnumerable<UdtMeisaiDetail>>(null);
                }
            }
        }

        #endregion

        #region 下見積

        /// <summary>
        /// 下見積出力・ダウンロード時の業者情報を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> GetShitaMitsumoriGyosha(WsShitaMitumoriGyoshaPrm prm)
        {
            IEnumerable<UdtShitamitsumoriGyoshaInf> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadShitamitsumoriGyosha).Name, "GetShitaMitsumoriGyosha"))
            {
                // All keys in BukenUchiwakeKeyList are sent together as one table, so contractor
                // data for them comes back from one call.
                db.SetParam(Procedure.ReadShitamitsumoriGyosha.PRM_BUKEN_UCHIWAKE_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.BukenUchiwakeKeyList));

                results = db.ExecProcedure<UdtShitamitsumoriGyoshaInf>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA.ERROR);
                    return returnResponse<IEnumerable<UdtShitamitsumoriGyoshaInf>>(null);
                }
            }
        }

        /// <summary>
        /// 下見積書情報登録(見積内訳-仕入比較書込)。業者と明細詳細を一度のプロシージャ呼び出しで書き込みます。
        /// </summary>
        public bool? WriteShitaMitsumoriData(WsWriteShitaMitsumoriPrm prm)
        {
            using (var db = getDataBaseAccess(typeof(Procedure.WriteMitsumoriTorikomiHikaku).Name, "WriteShitaMitsumoriData"))
            {
                // UchiwakeNo is a bigint scalar, while the contractor and detail lists are tables;
                // all three go to one procedure call.
                db.SetParam(Procedure.WriteMitsumoriTorikomiHikaku.PRM_UCHIWAKE_NO_BIGINT, SqlDbType.BigInt, prm.UchiwakeNo);
                db.SetParam(Procedure.WriteMitsumoriTorikomiHikaku.PRM_SHITA_MITSUMORI_GYOSHA_INF_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ShitaMitsumoriGyoshaList));
                db.SetParam(Procedure.WriteMitsumoriTorikomiHikaku.PRM_MEISAI_DETAIL_TYPE, SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.MeisaiDetailList));

                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_SHITA_MITSUMORI_DATA.SUCCESS);
                    return returnResponse<bool?>(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_SHITA_MITSUMORI_DATA.ERROR);
                    return returnResponse<bool?>(false);
                }
            }
        }

        #endregion

        #region 最適業者

        /// <summary>
        /// 最適業者情報を明細情報に更新します。
        /// </summary>
        public bool? UpdateSaiyoGyosha(WsWriteMitsumoriPrm info)
        {
            // Only the MeisaiInf list of the write parameter object is used. Through
            // CallerMemberName, execSaiyoGyosha receives "UpdateSaiyoGyosha" as the member name.
            return this.execSaiyoGyosha(typeof(Procedure.UpdateMeisaiInfSaiyo).Name, Procedure.UpdateMeisaiInfSaiyo.PRM_MEISAI_INF_TYPE, info.MeisaiInf,
                ServiceStatusConstant.E010_UPDATE_SAIYO_GYOSHA.SUCCESS, ServiceStatusConstant.E010_UPDATE_SAIYO_GYOSHA.ERROR);
        }

        /// <summary>
        /// 最適業者時の明細メンテで、サーバ側の間引き(最適業者の削除)を行います。
        /// </summary>
        public bool? DeleteAllSaiyoGyosha(IEnumerable<UdtIOMeisaiInf> udt)
        {
            // This uses the same helper as UpdateSaiyoGyosha; only the procedure name, its
            // parameter constant and the status pair change.
            return this.execSaiyoGyosha(typeof(Procedure.DeleteSaiyoGyosha).Name, Procedure.DeleteSaiyoGyosha.PRM_MEISAI_INF_TYPE, udt,
                ServiceStatusConstant.E010_DELETE_ALL_SAIYO_GYOSHA.SUCCESS, ServiceStatusConstant.E010_DELETE_ALL_SAIYO_GYOSHA.ERROR);
        }

        /// <summary>
        /// 最適業者単価を削除します。
        /// </summary>
        public bool? DeleteSaiyoGyoshaTanka(IEnumerable<UdtIOMeisaiInf> udt)
        {
            return this.execSaiyoGyosha(typeof(Procedure.ClearGyoshaSaiyoTanka).Name, Procedure.ClearGyoshaSaiyoTanka.PRM_MEISAI_INF_TYPE, udt,
                ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA_TANKA.SUCCESS, ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA_TANKA.ERROR);
        }

        /// <summary>
        /// 明細情報を一つの表パラメータで最適業者のプロシージャに渡し、結果に応じたステータスを設定します。
        /// </summary>
        private bool? execSaiyoGyosha<T>(string procedureName, string prmName, IEnumerable<UdtIOMeisaiInf> meisaiInf, T success, T error,
            [System.Runtime.CompilerServices.CallerMemberName] string memberName = "")
        {
            // procedureName comes from typeof(...).Name at the call site. The compiler fills
            // memberName with the calling method's name, for example "DeleteSaiyoGyoshaTanka",
            // matching the literal names the other methods pass.
            using (var db = getDataBaseAccess(procedureName, memberName))
            {
                // The caller's rows become the single table parameter named by prmName; the type
                // parameter T lets each caller supply its own status constant type for success and
                // error.
                db.SetParam(prmName, SqlDbType.Structured, DataObjectUtility.List2DataTable(meisaiInf));

                db.ExecProcedure();

                // The result is true after SUCCESS and false otherwise, with the matching status
                // set first.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(success);
                    return returnResponse<bool?>(true);
                }
                else
                {
                    setStatus(error);
                    return returnResponse<bool?>(false);
                }
            }
        }

        #endregion
    }
}
