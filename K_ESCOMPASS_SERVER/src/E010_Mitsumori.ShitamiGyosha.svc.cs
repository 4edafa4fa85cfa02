/*
 * Holds the estimate service operations for renumbering display order after a cut and for the
 * preliminary-estimate vendor screens. Each public operation opens a database access object in a
 * using block, binds parameters, runs a stored procedure, sets a status with base.setStatus and
 * then builds the reply with base.returnResponse. The two private DispNo helpers read the current
 * sibling rows and drop the rows the request marks for deletion. They then write a compact 1..N
 * order back onto the same request object. Read operations map the first result table row by row
 * into typed lists, and update operations only report NORMAL or ERROR.
 */
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;


namespace K_ESCOMPASS_SERVER {
    /// <summary>
    /// E010_Mitsumori WCFサービスで使用する全操作の定義かつ実装クラス
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori {

        /// <summary>
        /// 内訳のDispNoを再設定する (切取り時)
        /// </summary>
        /// <param name="wsPrm">Webサービスで受け取ったパラメータ</param>
        private void setUchiwakeDispNoForCut(WsWriteMitsumoriPrm wsPrm) {

            // リクエスト平果で事前情報の取得
            int? bukenNo = wsPrm.BukenNo;
            // The parent inner-breakdown number comes from the first UchiwakeInf entry only, so
            // the renumbered set is that entry's siblings. An empty UchiwakeInf makes First throw
            // InvalidOperationException.
            long? oyaUchiwakeNo = wsPrm.UchiwakeInf.First().OYA_UCHIWAKE_NO;

            // ToList gives a mutable list, so deleted rows can be removed from it while it is
            // built up for renumbering.
            var utList = readUchiwakeInfList(bukenNo, oyaUchiwakeNo, 1).ToList();

            foreach (var delUchiwake in wsPrm.UchiwakeInf) {
                // Only entries flagged "D" are removed. Rows with other update codes stay in the
                // list and keep a place in the new numbering.
                if (delUchiwake.UPDATE_CD == "D") {
                    // 内訳情報リストから、削除対象とワークIDの一致する情報を抽出し、
                    // その情報をリストから削除
                    var utUchiwake = utList.ToList()
                            .Where(A => A.BUKEN_NO == delUchiwake.BUKEN_NO
                                     && A.UCHIWAKE_NO == delUchiwake.UCHIWAKE_NO)
                            .DefaultIfEmpty()
                            .First();

                    // DefaultIfEmpty().First() yields null when no row matches, such as a deleted
                    // row under another parent, so that entry is skipped instead of throwing. When
                    // several rows match, only the first is removed.
                    if (utUchiwake != null) {
                        utList.Remove(utUchiwake);
                    }
                }
            }

            // DISP_NO FROM 1 TO N にして返却
            var utUchiwakeArry = utList.OrderBy(A => A.DISP_NO).ToArray();
            // Survivors are sorted by their old DISP_NO and numbered from 1. OrderBy is stable, so
            // ties keep read order. For example, old numbers 2, 5, 9 left after a cut become 1, 2,
            // 3.
            var utUchiwakeDispNoList = new List<UdtUchiwakeDispNo>();
            UdtUchiwakeDispNo utUchiwakeDispNo = null;
            int i = 1;
            foreach (var tmp in utUchiwakeArry) {
                utUchiwakeDispNo = new UdtUchiwakeDispNo();
                utUchiwakeDispNo.BUKEN_NO = tmp.BUKEN_NO;
                utUchiwakeDispNo.UCHIWAKE_NO = tmp.UCHIWAKE_NO;
                utUchiwakeDispNo.DISP_NO = i;
                utUchiwakeDispNoList.Add(utUchiwakeDispNo);
                i++;
            }

            // This replaces any UchiwakeDispNo already on the request. If every row was deleted,
            // it becomes an empty list rather than null.
            wsPrm.UchiwakeDispNo = utUchiwakeDispNoList;

        }

        /// <summary>
        /// 明細のDispNoを再設定する (切取り時)
        /// </summary>
        /// <param name="wsPrm">Webサービスで受け取ったパラメータ</param>
        private void setMeisaiDispNoForCut(WsWriteMitsumoriPrm wsPrm) {

            // リクエスト平果で事前情報の取得
            int? bukenNo = wsPrm.BukenNo;
            // The inner-breakdown number and the parent detail number both come from the first
            // MeisaiInf entry, so only that entry's siblings are renumbered. An empty MeisaiInf
            // makes First throw.
            long? uchiwakeNo = wsPrm.MeisaiInf.First().UCHIWAKE_NO;
            long? oyaMeisaiNo = wsPrm.MeisaiInf.First().OYA_MEISAI_NO;

            // The copy is mutable so matched rows can be removed before renumbering.
            var utList = readMeisaiInfList(bukenNo, uchiwakeNo, oyaMeisaiNo, 1).ToList();

            foreach (var delMeisai in wsPrm.MeisaiInf) {
                // Rows match on BUKEN_NO and MEISAI_NO. Entries not flagged "D" leave their row in
                // the numbering.
                if (delMeisai.UPDATE_CD == "D") {
                    // 明細情報リストから、削除対象とワークIDの一致する情報を抽出し、
                    // その情報をリストから削除
                    var utMeisai = utList.ToList()
                            .Where(A => A.BUKEN_NO == delMeisai.BUKEN_NO
                                     && A.MEISAI_NO == delMeisai.MEISAI_NO)
                            .DefaultIfEmpty()
                            .First();

                    // A null here means no sibling matched the deleted entry, so nothing is
                    // removed. Only one row is removed per deleted entry.
                    if (utMeisai != null) {
                        utList.Remove(utMeisai);
                    }
                }
            }

            // DISP_NO FROM 1 TO N にして返却
            var utMeisaiArry = utList.OrderBy(A => A.DISP_NO).ToArray();
            // Numbering works as in setUchiwakeDispNoForCut: ordering by old DISP_NO, then 1..N
            // with no gaps.
            var utMeisaiDispNoList = new List<UdtMeisaiDispNo>();
            UdtMeisaiDispNo utMeisaiDispNo = null;
            int i = 1;
            foreach (var tmp in utMeisaiArry) {
                utMeisaiDispNo = new UdtMeisaiDispNo();
                utMeisaiDispNo.BUKEN_NO = tmp.BUKEN_NO;
                utMeisaiDispNo.MEISAI_NO = tmp.MEISAI_NO;
                utMeisaiDispNo.DISP_NO = i;
                utMeisaiDispNoList.Add(utMeisaiDispNo);
                i++;
            }

            // This overwrites any MeisaiDispNo already on the request. With no survivors, it is an
            // empty list.
            wsPrm.MeisaiDispNo = utMeisaiDispNoList;

        }

        /// <summary>
        /// 職種下見積業者検索FLGを「0」にする
        /// </summary>    
        /// <param name="bukenNo">物件番号</param>
        public void UpdateShitamiGyoshaKensakuFlg(int? bukenNo) {
            // The access object is named after UpdateShitamiGyoshaKensaku and is disposed when the
            // using block ends.
            using (var dba = this.getDataBaseAccess(typeof(UpdateShitamiGyoshaKensaku).Name, "UpdateShitamiGyoshaKensakuFlg", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs")) {

                // The property number is the only parameter, and the nullable value goes to
                // SetParam unchanged.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // サーバー実行
                dba.ExecProcedure();

                // エラーチェック
                var status = dba.ReturnValue;

                // エラー判定
                if (status == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL) {

                    // Any return value other than NORMAL, not only ERROR, is reported as the error
                    // status.
                    base.setStatus(ServiceStatusConstant.UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG.NORMAL);

                } else {

                    base.setStatus(ServiceStatusConstant.UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG.ERROR);

                }

                // レスポンス値を設定して返却
                base.returnResponse();

            }
        }

        /// <summary>
        /// 業者リストを取得する
        /// </summary>
        /// <returns>業者リスト</returns>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> GetGyoshaList() {
            
            // The list is created before the call, so the error and no-data paths hand an empty
            // list, not null, to returnResponse.
            IList<UdtShitamitsumoriGyoshaInf> USGIlist = new List<UdtShitamitsumoriGyoshaInf>();

            using (var dba = this.getDataBaseAccess(typeof(ReadGyoshaList).Name, "GetGyoshaList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs")) {

                // ExecProcedure fills this DataSet and only its first table is read. Only an ERROR
                // return value counts as failure here, so any other value goes on to the row count
                // check.
                DataSet ds = new DataSet();

                // サーバーで実行する
                dba.ExecProcedure(ds);

                // エラーチェック
                if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.ERROR) {
                    // 予期せぬエラーの場合
                    base.setStatus(ServiceStatusConstant.E030_GYOSHA_LIST.ERROR);
                }
                // 取得してきた業者の件数を判定
                else if (ds.Tables[0].Rows.Count == 0) {

                    // 対象の業者が見つからない場合
                    base.setStatus(ServiceStatusConstant.E030_GYOSHA_LIST.NO_DATA);

                } else {

                    UdtShitamitsumoriGyoshaInf USGI;

                    foreach (DataRow dr in ds.Tables[0].Rows) {

                        USGI = new UdtShitamitsumoriGyoshaInf();
                        // Only the vendor name column is mapped, and other columns in the row are
                        // ignored.
                        USGI.MITSUMORIGYOSHA_NM = dr.Field<string>("MITSUMORIGYOSHA_NM");
                        USGIlist.Add(USGI);

                    }

                    // NORMAL is set only after at least one row has been mapped.
                    base.setStatus(ServiceStatusConstant.E030_GYOSHA_LIST.NORMAL);

                }

            }

            // The status set above travels with the list, so callers must check it to tell no data
            // from an error, since both return an empty list.
            return base.returnResponse(USGIlist);

        }

        /// <summary>
        /// 下見積物件リストを取得する
        /// </summary>
        /// <returns>下見積物件リスト</returns>
        public IEnumerable<UdtIOShitamiBukenInf> GetShitamiBukenList() {

            // As in GetGyoshaList, the list stays empty on the error and no-data paths.
            IList<UdtIOShitamiBukenInf> UIShiBuInflist = new List<UdtIOShitamiBukenInf>();

            using (var dba = this.getDataBaseAccess(typeof(ReadShitamiBukenList).Name, "GetShitamiBukenList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs")) {

                DataSet ds = new DataSet();

                // サーバーで実行する
                dba.ExecProcedure(ds);

                // エラーチェック
                if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.ERROR) {
                    // 予期せぬエラーの場合
                    base.setStatus(ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST.ERROR);
                }
                // 取得してきた下見積物件の件数を判定
                else if (ds.Tables[0].Rows.Count == 0) {

                    // 対象の下見積物件が見つからない場合
                    base.setStatus(ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST.NO_DATA);

                } else {

                    UdtIOShitamiBukenInf UIShiBuInf;

                    foreach (DataRow dr in ds.Tables[0].Rows) {

                        UIShiBuInf = new UdtIOShitamiBukenInf();
                        // Field with nullable types turns DBNull into null instead of throwing, so
                        // rows with an empty CHECKED, BUKEN_NO or UPDATE_DT value still map.
                        UIShiBuInf.CHECKED = dr.Field<bool?>("CHECKED");
                        UIShiBuInf.BUKEN_NO = dr.Field<int?>("BUKEN_NO");
                        UIShiBuInf.MITSUMORICODE_TXT = dr.Field<string>("MITSUMORICODE_TXT");
                        UIShiBuInf.BUKEN_NM = dr.Field<string>("BUKEN_NM");
                        UIShiBuInf.UPDATE_DT = dr.Field<DateTime?>("UPDATE_DT");
                        UIShiBuInflist.Add(UIShiBuInf);

                    }

                    base.setStatus(ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST.NORMAL);

                }

            }

            return base.returnResponse(UIShiBuInflist);

        }

        /// <summary>
        /// 職種下見積業者検索FLG「0」に更新する
        /// </summary>    
        /// <param name="sbList">下見積物件情報</param>
        public void UpdateShitamiGyoshaKensakuFlgSakujo(IEnumerable<UdtIOShitamiBukenInf> sbList) {
            // Unlike UpdateShitamiGyoshaKensakuFlg, which takes one property number, this takes a
            // list of properties.
            using (var dba = this.getDataBaseAccess(typeof(UpdateShitamiGyoshaKensakuSakujo).Name, "UpdateShitamiGyoshaKensakuFlgSakujo", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs")) {

                // The whole list goes in one call as a structured parameter built by
                // List2DataTable, so one procedure run covers every selected property.
                dba.SetParam("UdtIOShitamiBukenInf", SqlDbType.Structured, DataObjectUtility.List2DataTable(sbList));

                // サーバー実行
                dba.ExecProcedure();

                // エラーチェック
                var status = dba.ReturnValue;

                // エラー判定
                if (status == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL) {

                    base.setStatus(ServiceStatusConstant.UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO.NORMAL);

                } else {

                    // Any return value other than NORMAL leads here.
                    base.setStatus(ServiceStatusConstant.UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO.ERROR);

                }

                // レスポンス値を設定して返却
                base.returnResponse();

            }
        }

        /// <summary>
        /// 業者検索結果を取得する
        /// </summary>
        /// <returns>業者検索結果</returns>
        public IEnumerable<UdtGyoshaSearchResult> GetGyoshaSearchResult(VmGyoshaSearch vgs) {

            // The list stays empty unless rows come back, so the status set below is what tells
            // error from no data.
            IList<UdtGyoshaSearchResult> UGSRlist = new List<UdtGyoshaSearchResult>();

            using (var dba = this.getDataBaseAccess(typeof(ReadGyoshaSearchResult).Name, "GetGyoshaSearchResult", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs")) {

                // プロシージャーに渡すパラメータ
                dba.SetParam("MITSUMORIGYOSHA_NM", SqlDbType.VarChar, vgs.MITSUMORIGYOSHA_NM);
                // All six search conditions are bound as they are, and null members go to SetParam
                // unchanged. A null vgs throws NullReferenceException at the first SetParam.
                dba.SetParam("BUKEN_NM", SqlDbType.VarChar, vgs.BUKEN_NM);
                dba.SetParam("KAMOKU_NM", SqlDbType.VarChar, vgs.KAMOKU_NM);
                dba.SetParam("MEISAI_NM", SqlDbType.VarChar, vgs.MEISAI_NM);
                // START_UPDATE_DT and END_UPDATE_DT bound the update date of the results.
                dba.SetParam("START_UPDATE_DT", SqlDbType.DateTime, vgs.START_UPDATE_DT);
                dba.SetParam("END_UPDATE_DT", SqlDbType.DateTime, vgs.END_UPDATE_DT);

                // Only an ERROR return value counts as failure, as in the other read operations.
                DataSet ds = new DataSet();

                // サーバーで実行する
                dba.ExecProcedure(ds);

                // エラーチェック
                if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.ERROR) {
                    // 予期せぬエラーの場合
                    base.setStatus(ServiceStatusConstant.E030_GYOSHA_SEARCH_RESULT.ERROR);
                }
                // 取得してきた業者の件数を判定
                else if (ds.Tables[0].Rows.Count == 0) {

                    // 対象の業者が見つからない場合
                    base.setStatus(ServiceStatusConstant.E030_GYOSHA_SEARCH_RESULT.NO_DATA);

                } else {

                    UdtGyoshaSearchResult UGSR;

                    foreach (DataRow dr in ds.Tables[0].Rows) {

                        UGSR = new UdtGyoshaSearchResult();
                        UGSR.GYOSHA_NM = dr.Field<string>("GYOSHA_NM");
                        UGSR.BUI_NM = dr.Field<string>("BUI_NM");
                        UGSR.MEISAI_NM = dr.Field<string>("MEISAI_NM");
                        UGSR.TEKIYO_NM_1 = dr.Field<string>("TEKIYO_NM_1");
                        UGSR.TEKIYO_NM_2 = dr.Field<string>("TEKIYO_NM_2");
                        // Each quantity uses decimal? and each unit uses string, so DBNull in any
                        // of the eight spare quantity/unit pairs maps to null.
                        UGSR.NET_SU = dr.Field<decimal?>("NET_SU");
                        UGSR.NET_TANI = dr.Field<string>("NET_TANI");
                        UGSR.TEISHUTSU_SU = dr.Field<decimal?>("TEISHUTSU_SU");
                        UGSR.TEISHUTSU_TANI = dr.Field<string>("TEISHUTSU_TANI");
                        UGSR.YOBI1_SU = dr.Field<decimal?>("YOBI1_SU");
                        UGSR.YOBI1_TANI = dr.Field<string>("YOBI1_TANI");
                        UGSR.YOBI2_SU = dr.Field<decimal?>("YOBI2_SU");
                        UGSR.YOBI2_TANI = dr.Field<string>("YOBI2_TANI");
                        UGSR.YOBI3_SU = dr.Field<decimal?>("YOBI3_SU");
                        UGSR.YOBI3_TANI = dr.Field<string>("YOBI3_TANI");
                        UGSR.YOBI4_SU = dr.Field<decimal?>("YOBI4_SU");
                        UGSR.YOBI4_TANI = dr.Field<string>("YOBI4_TANI");
                        UGSR.YOBI5_SU = dr.Field<decimal?>("YOBI5_SU");
                        UGSR.YOBI5_TANI = dr.Field<string>("YOBI5_TANI");
                        UGSR.YOBI6_SU = dr.Field<decimal?>("YOBI6_SU");
                        UGSR.YOBI6_TANI = dr.Field<string>("YOBI6_TANI");
                        UGSR.YOBI7_SU = dr.Field<decimal?>("YOBI7_SU");
                        UGSR.YOBI7_TANI = dr.Field<string>("YOBI7_TANI");
                        UGSR.YOBI8_SU = dr.Field<decimal?>("YOBI8_SU");
                        UGSR.YOBI8_TANI = dr.Field<string>("YOBI8_TANI");
                        // The price and rate columns are nullable decimals, so a row with no rate
                        // still maps.
                        UGSR.GYOSHA_TN = dr.Field<decimal?>("GYOSHA_TN");
                        UGSR.KEIHI_RT = dr.Field<decimal?>("KEIHI_RT");
                        UGSR.KEIHIKOMI_TN = dr.Field<decimal?>("KEIHIKOMI_TN");
                        UGSR.KIBO_KAKE_RT = dr.Field<decimal?>("KIBO_KAKE_RT");
                        UGSR.KIBO_TN = dr.Field<decimal?>("KIBO_TN");
                        UGSR.SATEI_KAKE_RT = dr.Field<decimal?>("SATEI_KAKE_RT");
                        UGSR.SATEI_TN = dr.Field<decimal?>("SATEI_TN");
                        UGSR.BUKEN_NM = dr.Field<string>("BUKEN_NM");
                        UGSR.KAMOKU_NM = dr.Field<string>("KAMOKU_NM");
                        UGSR.UPDATE_DT = dr.Field<DateTime?>("UPDATE_DT");
                        UGSRlist.Add(UGSR);

                    }

                    // NORMAL is set only when the first table has at least one row.
                    base.setStatus(ServiceStatusConstant.E030_GYOSHA_SEARCH_RESULT.NORMAL);

                }

            }

            return base.returnResponse(UGSRlist);

        }

        /// <summary>
        /// 汎用名称を取得する
        /// </summary>
        /// <param name="hanyoNamePrm">汎用名称取得PARAM情報</param>
        /// <returns>汎用名称</returns>
        private IEnumerable<UdtHanyoNameRet> readHanyoMeishoList(IEnumerable<UdtHanyoNamePrm> hanyoNamePrm) {

            // r starts as null, so the result is null unless the procedure reports NORMAL.
            IEnumerable<UdtHanyoNameRet> r = null;

            using (var dba = this.getDataBaseAccess(typeof(ReadHanyoMeishoList).Name, "readHanyoMeishoList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E010_Mitsumori.svc.cs")) {

                // The category request rows go in one call as a structured parameter named
                // CATEGORY_NO_LIST.
                dba.SetParam("CATEGORY_NO_LIST", SqlDbType.Structured, DataObjectUtility.List2DataTable(hanyoNamePrm));

                // The generic ExecProcedure maps the result straight to UdtHanyoNameRet, with no
                // DataSet step as in the read operations above.
                r = dba.ExecProcedure<UdtHanyoNameRet>();

                // Unlike the public operations, this helper sets no status and builds no response.
                // The caller gets the rows only on NORMAL and null on any other return value, so
                // it must check for null before enumerating.
                if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL) {
                    return r;
                } else {
                    return null;
                }

            }

        }

    }

}
