/*
 * Runs the read side of the overview analysis comparison service: each public method opens a
 * database accessor named after a procedure type, binds parameters, executes the stored procedure
 * into typed rows, sets a status code from the procedure's return value and hands the result to
 * returnResponse. GetSearchBukenInf sends three search conditions as table-valued parameters and
 * passes the mixed project and property rows to developBuken. developBuken splits them into
 * project rows and a filtered row list chosen by request kind, project number and search mode.
 * GetSearchConditions chains eight procedures in a fixed order and stops at most failures with a
 * null response. The remaining methods are single-procedure reads.
 */
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using System;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Data;
using System.Linq;
using System.Reflection;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 概要分析比較
    /// </summary>
    public class C150_GaiyoBunsekiHikaku : KServiceBase,IC150_GaiyoBunsekiHikaku
    {

        #region 取得系

        /// <summary>
        /// 研究物件一覧取得
        /// </summary>
        /// <param name="searchJoken">検索条件情報</param>
        /// <returns>検索した物件情報</returns>
        public WsIOProjectBuken GetSearchBukenInf(WsSearchProjectBuken searchJoken)
        {
            // Declared outside the using block so the rows are still reachable after the accessor
            // is disposed, when developBuken processes them.
            IEnumerable<UdtIOProjectBukenInf> pjBukenList;
            // The procedure is chosen by the simple name of the constant type, so renaming that
            // type changes which procedure is called.
            using (var dba = getDataBaseAccess(typeof(SearchProjectBukenListGaiyoBunsekiHikaku).Name))
            {
                // Each condition object is wrapped in a one-element array so List2DataTable can
                // turn it into a one-row table for a Structured (table-valued) parameter; the
                // three parameter names must match the procedure's declarations.
                dba.SetParam("UdtSearchBukenPrm_Tanto", SqlDbType.Structured, new UdtSearchBukenPrm[] { searchJoken.BukenJiTantosha }.List2DataTable());
                dba.SetParam("UdtSearchBukenPrm_Shibori", SqlDbType.Structured, new UdtSearchBukenPrm[] { searchJoken.BukenNarrow }.List2DataTable());
                dba.SetParam("UdtSearchBukenPrm_Kensaku", SqlDbType.Structured, new UdtSearchBukenPrm[] { searchJoken.BukenSearch }.List2DataTable());

                // The result mixes project rows (no BUKEN_NO) and property rows (with BUKEN_NO);
                // developBuken relies on that distinction.
                pjBukenList = dba.ExecProcedure<UdtIOProjectBukenInf>();

                // Any return value other than NORMAL only changes the status; the rows are still
                // handed to developBuken and returned.
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(C150_GET_BUKEN_SEARCH.NORMAL);
                }
                else
                {
                    setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                }
            }

            // developBuken reads the same searchJoken again to decide which rows to keep, so the
            // request object is the single source for both the procedure parameters and the
            // filtering.
            return returnResponse(developBuken(searchJoken, pjBukenList));
        }

        /// <summary>
        /// 検索用パラメータが未入力かどうか判定する。
        /// </summary>
        private bool isSerchBukenPrmEmpty(IEnumerable<UdtSearchBukenPrm> prm)
        {
            // Treats a null sequence and an empty sequence alike as "no condition entered".
            if (prm == null)
            {
                return true;
            }

            if (!prm.Any())
            {
                return true;
            }

            // An element counts as blank only when every listed string is null or empty and every
            // listed nullable has no value. The first element with any field set ends the method
            // with false; for example, with two elements where the first is blank and the second
            // has BUKEN_NM set to "A", the first hits continue and the second returns false. A
            // whitespace-only string counts as entered, because IsNullOrEmpty does not trim.
            foreach (var bukenInfo in prm)
            {
                if (String.IsNullOrEmpty(bukenInfo.PROJECT_NM)
                    && String.IsNullOrEmpty(bukenInfo.PROJECTCODE_TXT)
                    && String.IsNullOrEmpty(bukenInfo.BUKEN_NM)
                    && String.IsNullOrEmpty(bukenInfo.MITSUMORICODE_TXT)
                    && String.IsNullOrEmpty(bukenInfo.SHITEN_CD)

                    && !bukenInfo.MITSUMORIKI_KBN.HasValue
                    && !bukenInfo.SEDAI_KANRI_NO.HasValue
                    && String.IsNullOrEmpty(bukenInfo.BUKEN_NM_1)
                    && String.IsNullOrEmpty(bukenInfo.KOJIBASHO)

                    && !bukenInfo.KENCHIKUNUSHI_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KENCHIKUNUSHI_NM)
                    && !bukenInfo.SEKEI_JIMUSHO_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.SEKEI_JIMUSHO_NM)
                    && !bukenInfo.KENCHIKUCHI_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KENCHIKUCHI_NM)
                    && !bukenInfo.KOJI_SHUBETSU_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KOJI_SHUBETSU_NM)

                    && String.IsNullOrEmpty(bukenInfo.PROJECT_TANTO_LOGIN_ID_1)
                    && String.IsNullOrEmpty(bukenInfo.PROJECT_TANTO_NM_1)
                    && String.IsNullOrEmpty(bukenInfo.PROJECT_TANTO_LOGIN_ID_2)
                    && String.IsNullOrEmpty(bukenInfo.PROJECT_TANTO_NM_2)
                    && String.IsNullOrEmpty(bukenInfo.PROJECT_TANTO_LOGIN_ID_3)
                    && String.IsNullOrEmpty(bukenInfo.PROJECT_TANTO_NM_3)
                    && String.IsNullOrEmpty(bukenInfo.KENCHIKU_TANTO_LOGIN_ID)
                    && String.IsNullOrEmpty(bukenInfo.KENCHIKU_TANTO_NM)
                    && String.IsNullOrEmpty(bukenInfo.DENKI_TANTO_LOGIN_ID)
                    && String.IsNullOrEmpty(bukenInfo.DENKI_TANTO_NM)
                    && String.IsNullOrEmpty(bukenInfo.EISEI_TANTO_LOGIN_ID)
                    && String.IsNullOrEmpty(bukenInfo.EISEI_TANTO_NM)
                    && String.IsNullOrEmpty(bukenInfo.KUCHO_TANTO_LOGIN_ID)
                    && String.IsNullOrEmpty(bukenInfo.KUCHO_TANTO_NM)
                    && String.IsNullOrEmpty(bukenInfo.SONOTA_TANTO_LOGIN_ID)
                    && String.IsNullOrEmpty(bukenInfo.SONOTA_TANTO_NM)

                    && !bukenInfo.SEKEI_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.SEKEI_KBN_NM)
                    && String.IsNullOrEmpty(bukenInfo.CHAKO_NEN_FROM)
                    && String.IsNullOrEmpty(bukenInfo.CHAKO_TSUKI_FROM)
                    && String.IsNullOrEmpty(bukenInfo.CHAKO_NICHI_FROM)

                    && !bukenInfo.CHAKO_HYOGEN_KBN_FROM.HasValue
                    && String.IsNullOrEmpty(bukenInfo.CHAKO_HYOGEN_NM_FROM)
                    && String.IsNullOrEmpty(bukenInfo.CHAKO_NEN_TO)
                    && String.IsNullOrEmpty(bukenInfo.CHAKO_TSUKI_TO)
                    && String.IsNullOrEmpty(bukenInfo.CHAKO_NICHI_TO)

                    && !bukenInfo.CHAKO_HYOGEN_KBN_TO.HasValue
                    && String.IsNullOrEmpty(bukenInfo.CHAKO_HYOGEN_NM_TO)
                    && String.IsNullOrEmpty(bukenInfo.KANSEI_NEN_FROM)
                    && String.IsNullOrEmpty(bukenInfo.KANSEI_TSUKI_FROM)
                    && String.IsNullOrEmpty(bukenInfo.KANSEI_NICHI_FROM)

                    && !bukenInfo.KANSEI_HYOGEN_KBN_FROM.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KANSEI_HYOGEN_NM_FROM)
                    && String.IsNullOrEmpty(bukenInfo.KANSEI_NEN_TO)
                    && String.IsNullOrEmpty(bukenInfo.KANSEI_TSUKI_TO)
                    && String.IsNullOrEmpty(bukenInfo.KANSEI_NICHI_TO)

                    && !bukenInfo.KANSEI_HYOGEN_KBN_TO.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KANSEI_HYOGEN_NM_TO)
                    && !bukenInfo.KOKI_KIKAN_NEN_FROM.HasValue
                    && !bukenInfo.KOKI_KIKAN_TSUKI_FROM.HasValue
                    && !bukenInfo.KOKI_KIKAN_NEN_TO.HasValue
                    && !bukenInfo.KOKI_KIKAN_TSUKI_TO.HasValue
                    && !bukenInfo.SAGYOJOKYO_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.SAGYOJOKYO_NM)
                    && !bukenInfo.NENGAPI_1_FROM.HasValue
                    && !bukenInfo.NENGAPI_1_TO.HasValue
                    && !bukenInfo.NENGAPI_2_FROM.HasValue
                    && !bukenInfo.NENGAPI_2_TO.HasValue
                    && !bukenInfo.NENGAPI_3_FROM.HasValue
                    && !bukenInfo.NENGAPI_3_TO.HasValue
                    && !bukenInfo.NENGAPI_4_FROM.HasValue
                    && !bukenInfo.NENGAPI_4_TO.HasValue
                    && !bukenInfo.KUIKO_SHUBETSU_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KUIKO_SHUBETSU_NM)
                    && !bukenInfo.GAIBU_GRADE_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.GAIBU_GRADE_NM)
                    && !bukenInfo.NAIBU_GRADE_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.NAIBU_GRADE_NM)
                    && !bukenInfo.SEIGAISAN_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.SEIGAISAN_NM)
                    && !bukenInfo.NYUSATSU_HOSHIKI_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.NYUSATSU_HOSHIKI_NM)
                    && !bukenInfo.NYUSATSU_KEISHIKI_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.NYUSATSU_KEISHIKI_NM)
                    && !bukenInfo.FUKUGO_FLG.HasValue
                    && !bukenInfo.KANMIN_KBN.HasValue
                    && !bukenInfo.SETSUBI_KOJI_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.SETSUBI_KOJI_NM)
                    && !bukenInfo.JV_KBN.HasValue

                    && String.IsNullOrEmpty(bukenInfo.JV_NM)
                    && String.IsNullOrEmpty(bukenInfo.KYODO_KIGYOTAI_NM)
                    && !bukenInfo.TATEMONO_YOTO_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.TATEMONO_YOTO_NM)
                    && !bukenInfo.KINO_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KINO_NM)
                    && !bukenInfo.KINO_SU_1_FROM.HasValue
                    && !bukenInfo.KINO_SU_1_TO.HasValue
                    && !bukenInfo.KOZO_KBN_1.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KOZO_NM_1)
                    && !bukenInfo.KOZO_KBN_2.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KOZO_NM_2)
                    && !bukenInfo.KOZO_KBN_3.HasValue
                    && String.IsNullOrEmpty(bukenInfo.KOZO_NM_3)
                    && !bukenInfo.CHIKA_KAI_SU_FROM.HasValue
                    && !bukenInfo.CHIKA_KAI_SU_TO.HasValue
                    && !bukenInfo.CHIJO_KAI_SU_FROM.HasValue
                    && !bukenInfo.CHIJO_KAI_SU_TO.HasValue
                    && !bukenInfo.YOYA_KAI_SU_FROM.HasValue
                    && !bukenInfo.YOYA_KAI_SU_TO.HasValue
                    && !bukenInfo.TATO_FLG.HasValue
                    && !bukenInfo.TO_SU_FROM.HasValue
                    && !bukenInfo.TO_SU_TO.HasValue
                    && !bukenInfo.JUKO_SU_FROM.HasValue
                    && !bukenInfo.JUKO_SU_TO.HasValue
                    && !bukenInfo.KAIDAKA_FROM.HasValue
                    && !bukenInfo.KAIDAKA_TO.HasValue
                    && !bukenInfo.NOKIDAKA_FROM.HasValue
                    && !bukenInfo.NOKIDAKA_TO.HasValue
                    && !bukenInfo.KENCHIKU_MENSEKI_FROM.HasValue
                    && !bukenInfo.KENCHIKU_MENSEKI_TO.HasValue
                    && !bukenInfo.NOBEYUKA_MENSEKI_FROM.HasValue
                    && !bukenInfo.NOBEYUKA_MENSEKI_TO.HasValue
                    && !bukenInfo.SEKO_MENSEKI_FROM.HasValue
                    && !bukenInfo.SEKO_MENSEKI_TO.HasValue
                    && !bukenInfo.SHIKICHI_MENSEKI_FROM.HasValue
                    && !bukenInfo.SHIKICHI_MENSEKI_TO.HasValue
                    && !bukenInfo.NOBEYOSEKI_FROM.HasValue
                    && !bukenInfo.NOBEYOSEKI_TO.HasValue
                    && !bukenInfo.MOTO_TSUBO_TANKA_FROM.HasValue
                    && !bukenInfo.MOTO_TSUBO_TANKA_TO.HasValue
                    && !bukenInfo.TEI_TSUBO_TANKA_FROM.HasValue
                    && !bukenInfo.TEI_TSUBO_TANKA_TO.HasValue
                    && !bukenInfo.MOTO_MITSUMORI_KG_FROM.HasValue
                    && !bukenInfo.MOTO_MITSUMORI_KG_TO.HasValue
                    && !bukenInfo.TEI_MITSUMORI_KG_FROM.HasValue
                    && !bukenInfo.TEI_MITSUMORI_KG_TO.HasValue
                    && !bukenInfo.MOTO_SOGOKEI_FROM.HasValue
                    && !bukenInfo.MOTO_SOGOKEI_TO.HasValue
                    && !bukenInfo.TEI_SOGOKEI_FROM.HasValue
                    && !bukenInfo.TEI_SOGOKEI_TO.HasValue
                    && !bukenInfo.PRT_KINTOWARI_KBN.HasValue
                    && String.IsNullOrEmpty(bukenInfo.PRT_KINTOWARI_NM)
                    && !bukenInfo.CREATE_DT_FROM.HasValue
                    && !bukenInfo.CREATE_DT_TO.HasValue
                    && !bukenInfo.UPDATE_DT_FROM.HasValue
                    && !bukenInfo.UPDATE_DT_TO.HasValue
                    && String.IsNullOrEmpty(bukenInfo.COMMENT_1)
                    && String.IsNullOrEmpty(bukenInfo.COMMENT_BIKO))
                {
                    // A blank element is skipped so that a later element can still decide the
                    // result.
                    continue;
                }

                return false;
            }

            // Reached only when every element is blank.
            return true;
        }

        /// <summary>
        /// 研究物件一覧を加工する。
        /// </summary>
        /// <param name="searchJoken">検索条件</param>
        /// <param name="pjBukenList">研究一覧</param>
        /// <returns>研究物件</returns>
        private WsIOProjectBuken developBuken(WsSearchProjectBuken searchJoken, IEnumerable<UdtIOProjectBukenInf> pjBukenList)
        {

            // Becomes true when any of the three condition objects carries a value; it selects
            // between the filtered branches and the unfiltered branches below.
            bool isSearch = false;
            // プロパティを取得する
            PropertyInfo[] propInfo = searchJoken.BukenNarrow.GetType().GetProperties();

            // The property list comes from BukenNarrow's runtime type and is read from all three
            // objects, so all three must be non-null and of that type, or reflection throws. The
            // test is against null only: an empty string counts as set here, unlike in
            // isSerchBukenPrmEmpty. A property of a non-nullable value type would always return a
            // boxed non-null value and so always set the flag.
            foreach (PropertyInfo fieldInfo in propInfo)
            {
                if (fieldInfo.GetValue(searchJoken.BukenJiTantosha) != null
                    || fieldInfo.GetValue(searchJoken.BukenNarrow) != null
                    || fieldInfo.GetValue(searchJoken.BukenSearch) != null)
                {
                    isSearch = true;
                    break;
                }
            }
            // ProjectInf is filled for every request kind; only ProjectBukenInfo depends on the
            // switch below.
            var searchResult = new WsIOProjectBuken();

            // 物件番号を持たない行を研究情報とする。
            IEnumerable<UdtProjectInf> projectInf
                = pjBukenList.Where(pjBuken => !pjBuken.BUKEN_NO.HasValue).Select(pjBuken => new UdtProjectInf(pjBuken)).ToArray();

            searchResult.ProjectInf = projectInf;
            // Starts as an empty list, so a request kind that matches no case returns an empty
            // ProjectBukenInfo rather than null.
            IEnumerable<UdtIOProjectBukenInf> pjBukenInf = new List<UdtIOProjectBukenInf>();
            // The "GetValueOrDefault() && HasValue" pattern used on SearchFlg and SHIBORIKOMI_FLG
            // below is true only when the flag is true; null counts as false.
            switch (searchJoken.YokyuKbn)
            {
                // 全物件ダウンロード
                case YOKYU_KBN.ZEN_BUKEN:
                    // No project number means the request covers the top of the tree rather than
                    // one project's children.
                    if (!searchJoken.ProjectNo.HasValue)
                    {
                        // With SearchFlg true (AND mode) every row whose SHIBORIKOMI_FLG is true
                        // is kept, whatever its parent. Otherwise (OR mode) only flagged rows with
                        // no OYA_PROJECT_NO, that is top-level rows, are kept.
                        if (isSearch)
                        {
                            // 検索タイプ分岐
                            if (searchJoken.SearchFlg.GetValueOrDefault() && searchJoken.SearchFlg.HasValue)
                            {
                                // item1AndItem2
                                pjBukenInf = pjBukenList.Where(pjBkInfo => pjBkInfo.SHIBORIKOMI_FLG.GetValueOrDefault() && pjBkInfo.SHIBORIKOMI_FLG.HasValue).ToArray();
                            }
                            else
                            {
                                // item1OrItem2
                                pjBukenInf = pjBukenList.Where(pjBkInfo => !pjBkInfo.OYA_PROJECT_NO.HasValue
                                                                           && (pjBkInfo.SHIBORIKOMI_FLG.GetValueOrDefault() && pjBkInfo.SHIBORIKOMI_FLG.HasValue))
                                                                                                                       .ToArray();
                            }
                        }
                        else
                        {
                            // Without any condition, every row without OYA_PROJECT_NO is kept,
                            // both projects and properties.
                            pjBukenInf = pjBukenList.Where(pjBkInfo => !pjBkInfo.OYA_PROJECT_NO.HasValue).ToArray();
                        }

                    }
                    else
                    {
                        // In AND mode this branch keeps all flagged rows, exactly as in the
                        // no-project case; ProjectNo is not applied there.
                        if (isSearch)
                        {
                            // 検索タイプ分岐
                            if (searchJoken.SearchFlg.GetValueOrDefault() && searchJoken.SearchFlg.HasValue)
                            {
                                // item1AndItem2
                                pjBukenInf = pjBukenList.Where(pjBkInfo => pjBkInfo.SHIBORIKOMI_FLG.GetValueOrDefault() && pjBkInfo.SHIBORIKOMI_FLG.HasValue).ToArray();
                            }
                            else
                            {
                                // item1OrItem2
                                pjBukenInf = pjBukenList.Where(pjBkInfo => ((pjBkInfo.OYA_PROJECT_NO == searchJoken.ProjectNo
                                                                                && !pjBkInfo.BUKEN_NO.HasValue) ||
                                                                            (pjBkInfo.PROJECT_NO == searchJoken.ProjectNo
                                                                                && pjBkInfo.BUKEN_NO.HasValue))
                                                                                && pjBkInfo.SHIBORIKOMI_FLG.GetValueOrDefault() && pjBkInfo.SHIBORIKOMI_FLG.HasValue).ToArray();
                            }
                        }
                        else
                        {
                            // Keeps a project's immediate contents. With ProjectNo 10, a project
                            // row with OYA_PROJECT_NO 10 and no BUKEN_NO is kept, and a property
                            // row with PROJECT_NO 10 and a BUKEN_NO is kept, but the project row
                            // for 10 itself is not. Lifted nullable equality makes a null
                            // OYA_PROJECT_NO or PROJECT_NO compare unequal. The OR-mode branch
                            // above applies the same test plus the SHIBORIKOMI_FLG requirement.
                            pjBukenInf = pjBukenList.Where(pjBkInfo => (pjBkInfo.OYA_PROJECT_NO == searchJoken.ProjectNo
                                                                        && !pjBkInfo.BUKEN_NO.HasValue) ||
                                                                        (pjBkInfo.PROJECT_NO == searchJoken.ProjectNo
                                                                            && pjBkInfo.BUKEN_NO.HasValue)).ToArray();
                        }

                    }
                    break;

                // 絞込み対象選択物件ダウンロード
                case YOKYU_KBN.SHIBORIKOMI_BUKEN:

                    // Without a project number, every flagged row is returned regardless of its
                    // position in the tree.
                    if (!searchJoken.ProjectNo.HasValue)
                    {
                        pjBukenInf = pjBukenList.Where(pjBkInfo => pjBkInfo.SHIBORIKOMI_FLG.GetValueOrDefault() && pjBkInfo.SHIBORIKOMI_FLG.HasValue).ToArray();
                    }
                    else
                    {
                        // Takes the path of the first row whose PROJECT_NO matches. If no row
                        // matches, the path is null and no row is kept.
                        var projectNoPath = pjBukenList.Where(projectInfo => projectInfo.PROJECT_NO == searchJoken.ProjectNo)
                                                       .Select(pjBkInfo => pjBkInfo.PROJECT_NO_PATH).FirstOrDefault();

                        // A plain string prefix test on PROJECT_NO_PATH, so the project's own rows
                        // match as well as any row whose path starts with the same characters;
                        // rows with a null path are dropped, and only flagged rows survive.
                        pjBukenInf = pjBukenList.Where(projectInfo =>
                            projectNoPath != null
                            && projectInfo.PROJECT_NO_PATH != null
                            && projectInfo.PROJECT_NO_PATH.StartsWith(projectNoPath)
                            && projectInfo.SHIBORIKOMI_FLG.GetValueOrDefault()
                            && projectInfo.SHIBORIKOMI_FLG.HasValue).ToArray();
                    }

                    break;

                // Any other request kind leaves the empty list set above.
                default: break;
            }
            searchResult.ProjectBukenInfo = pjBukenInf;

            return searchResult;
        }

        /// <summary>
        /// 概要分析情報取得
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        /// <returns>概要分析情報</returns>
        public IEnumerable<UdtGaiyoBunsekiJoho> GetGaiyoBunseki(IEnumerable<UdtIOProjectBukenInf> bukenInf)
        {
            // Stays null only if the procedure call itself yields null; the status is set
            // separately from this value.
            IEnumerable<UdtGaiyoBunsekiJoho> retVal = null;
            using (var dba = getDataBaseAccess(typeof(ReadGaiyoBunsekiHikakuJoho).Name))
            {
                // The caller's project/property rows go back to the database as a table-valued
                // parameter, so their type must match the procedure's table type; CALC_KBN is
                // always 0 from this method.
                dba.SetParam("UdtIOProjectBukenInf", SqlDbType.Structured, bukenInf.List2DataTable());
                dba.SetParam("CALC_KBN", SqlDbType.Int, 0);
                retVal = dba.ExecProcedure<UdtGaiyoBunsekiJoho>();

                // 概要分析情報を取得できない場合はエラーステータスを設定する
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Status is set on both branches, so the caller always receives the outcome of
                    // this call, not that of an earlier one.
                    setStatus(C150_GET_GAIYO_BUNSEKI.NORMAL);
                }
                else
                {
                    setStatus(C150_GET_GAIYO_BUNSEKI.CONDITION_ERR);
                }
            }
            // 概要分析情報を復帰
            return returnResponse(retVal);
        }

        /// <summary>
        /// 検索条件取得
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <returns> パラメータ情報</returns>
        public WsGaiyoBunsekiHikaku GetSearchConditions(WsRequestGaiyoBunsekiHikaku param)
        {
            // Filled stage by stage; each stage assigns one list, and most failures discard
            // everything gathered so far.
            var retVal = new WsGaiyoBunsekiHikaku();
            using (var dba = getDataBaseAccess(typeof(ReadHanyoMeishoList).Name))
            {
                // The category list and OPTION_CD come from the request; the same OPTION_CD is
                // sent again in the column pattern detail stage.
                dba.SetParam("CATEGORY_NO_LIST", SqlDbType.Structured, param.HanyoNameKbnList.List2DataTable());
                dba.SetParam("OPTION_CD", SqlDbType.Int, param.ColumnPatternPrm.Option_Cd);
                var hanyoMeishoList = dba.ExecProcedure<UdtHanyoNameRet>();
                // Only NORMAL and NODATA are handled. NODATA aborts with a null response, while
                // any other return value falls through with HanyoNameList left unset and the later
                // stages still run.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        retVal.HanyoNameList = hanyoMeishoList;
                        break;
                    case SqlServerConstant.RETURN_VALUE.NODATA:
                        setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                        // The cast gives the null a type so the generic returnResponse can infer
                        // the response type.
                        return returnResponse((WsGaiyoBunsekiHikaku)null);
                }
            }

            // Unlike the first stage, this and the following stages use default, so any return
            // value other than NORMAL aborts.
            using (var dba = getDataBaseAccess(typeof(ReadShitenList).Name))
            {
                var valShitenList = dba.ExecProcedure<UdtReadShitenListRet>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        retVal.ShitenList = valShitenList;
                        break;
                    default:
                        setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                        return returnResponse((WsGaiyoBunsekiHikaku)null);
                }
            }

            // Results are kept in the response as SedaiKanriList.
            using (var dba = getDataBaseAccess(typeof(ReadMstMainteSedaiKanriList).Name))
            {
                var valSedaiKanriList = dba.ExecProcedure<UdtMstSedaiKanri>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        retVal.SedaiKanriList = valSedaiKanriList;
                        break;
                    default:
                        setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                        return returnResponse((WsGaiyoBunsekiHikaku)null);
                }
            }


            using (var dba = getDataBaseAccess(typeof(ReadSedaiList).Name))
            {
                // MASTER_KBN is fixed at 26 for this call; the rows are stored as
                // TeiKakeritsuList.
                dba.SetParam("MASTER_KBN", SqlDbType.Int, 26);

                var sedaiRitsuList = dba.ExecProcedure<UdtSedaiRet>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        retVal.TeiKakeritsuList = sedaiRitsuList;
                        break;
                    default:
                        setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                        return returnResponse((WsGaiyoBunsekiHikaku)null);
                }
            }

            using (var dba = getDataBaseAccess(typeof(ReadUserMstList).Name))
            {
                // The user list is read without parameters.
                var userList = dba.ExecProcedure<UdtReadUserListRet>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        retVal.UserList = userList;
                        break;
                    default:
                        setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                        return returnResponse((WsGaiyoBunsekiHikaku)null);
                }
            }

            //列パターン取得
            IEnumerable<UdtIOColumnPattern> wkColumnPattern = null;
            // The column pattern, header and detail stages share the same screen mode, screen id
            // and login id from ColumnPatternPrm.
            using (var dba = getDataBaseAccess(typeof(ReadColumnPattern).Name))
            {
                dba.SetParam<Int32>("GAMEN_MODE_KBN", param.ColumnPatternPrm.GamenModeKbn);
                dba.SetParam<string>("GAMEN_ID", param.ColumnPatternPrm.GamenId);
                dba.SetParam<string>("SEARCH_LOGIN_ID", param.ColumnPatternPrm.LoginId);
                wkColumnPattern = dba.ExecProcedure<UdtIOColumnPattern>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        retVal.ColumnPattern = wkColumnPattern;
                        break;
                    default:
                        setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                        return returnResponse((WsGaiyoBunsekiHikaku)null);
                }
            }

            //列パターンヘッダー取得
            IEnumerable<UdtIOColumnPatternHeader> wkColumnPatternHeader = null;
            // Runs only after the column pattern stage succeeded, since every failure before it
            // returns early.
            using (var dba = getDataBaseAccess(typeof(ReadColumnPatternHeader).Name))
            {
                dba.SetParam<Int32>("GAMEN_MODE_KBN", param.ColumnPatternPrm.GamenModeKbn);
                dba.SetParam<string>("GAMEN_ID", param.ColumnPatternPrm.GamenId);
                dba.SetParam<string>("SEARCH_LOGIN_ID", param.ColumnPatternPrm.LoginId);
                wkColumnPatternHeader = dba.ExecProcedure<UdtIOColumnPatternHeader>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        retVal.ColumnPatternHeader = wkColumnPatternHeader;
                        break;
                    default:
                        setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                        return returnResponse((WsGaiyoBunsekiHikaku)null);
                }
            }

            //列パターン明細取得
            IEnumerable<UdtIOColumnPatternDetail> wkColumnPatternDetail = null;
            using (var dba = getDataBaseAccess(typeof(ReadColumnPatternDetail).Name))
            {
                // SELECT_KBN is fixed at 0 for this call.
                dba.SetParam<Int32>("SELECT_KBN", 0);
                dba.SetParam<Int32>("GAMEN_MODE_KBN", param.ColumnPatternPrm.GamenModeKbn);
                dba.SetParam<string>("GAMEN_ID", param.ColumnPatternPrm.GamenId);
                dba.SetParam<string>("SEARCH_LOGIN_ID", param.ColumnPatternPrm.LoginId);
                // Depends on the column pattern stage having run first: the first pattern's number
                // selects the details, and First throws InvalidOperationException if that stage
                // returned no rows.
                dba.SetParam<Int64?>("COLUMN_PATTERN_NO", retVal.ColumnPattern.First().COLUMN_PATTERN_NO);
                dba.SetParam<Int32?>("OPTION_CD", param.ColumnPatternPrm.Option_Cd);
                wkColumnPatternDetail = dba.ExecProcedure<UdtIOColumnPatternDetail>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        retVal.ColumnPatternDetail = wkColumnPatternDetail;
                        break;
                    default:
                        setStatus(C150_GET_BUKEN_SEARCH.CONDITION_ERR);
                        return returnResponse((WsGaiyoBunsekiHikaku)null);
                }
            }

            // レスポンス値を復帰
            setStatus(C150_GET_BUKEN_SEARCH.NORMAL);
            // The NORMAL status set just above is reached only when no stage aborted, so it is the
            // last status written before the response is returned.
            return returnResponse(retVal);
        }

        /// <summary>
        /// 概要比較指標情報取得
        /// </summary>
        public IEnumerable<UdtGaiyoBunsekiJoho> GetParameterJohoAll()
        {
            // Reads every overview comparison indicator row; the procedure takes no parameters.
            IEnumerable<UdtGaiyoBunsekiJoho> retVal = null;
            using (var dba = getDataBaseAccess(typeof(ReadGaiyoBunsekiHikakuJohoAll).Name))
            {
                retVal = dba.ExecProcedure<UdtGaiyoBunsekiJoho>();

                // パラメータ情報を取得できない場合はエラーステータスを設定する
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // This method reports through its own status group, separate from
                    // GetGaiyoBunseki's.
                    setStatus(C150_GET_GAIYO_BUNSEKI_ALL.NORMAL);
                }
                else
                {
                    setStatus(C150_GET_GAIYO_BUNSEKI_ALL.CONDITION_ERR);
                }
            }
            // 概要比較指標情報を復帰
            return returnResponse(retVal);
        }

        /// <summary>
        /// 細目ヘッダー取得
        /// </summary>
        public IEnumerable<UdtReadSaimokuListRet> GetChukomokuHeader(int sedaiNo)
        {
            // Reads through the ReadSaimokuMst procedure, restricted by the generation number
            // passed as SEDAI_NO.
            IEnumerable<UdtReadSaimokuListRet> retVal = null;
            using (var dba = getDataBaseAccess(typeof(ReadSaimokuMst).Name))
            {
                // The generic SetParam overload infers the database type from int, unlike the
                // SqlDbType overload used elsewhere.
                dba.SetParam<int>("SEDAI_NO", sedaiNo);
                retVal = dba.ExecProcedure<UdtReadSaimokuListRet>();

                // 細目情報を取得できない場合はエラーステータスを設定する
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(C150_GET_SAIMOKU.NORMAL);
                }
                else
                {
                    setStatus(C150_GET_SAIMOKU.CONDITION_ERR);
                }
            }
            // 細目情報を復帰
            return returnResponse(retVal);
        }


        /// <summary>
        /// 中項目情報取得
        /// </summary>
        public IEnumerable<UdtUchiwakeDetail> GetChukomokuJohoAll(int motoTeiKbn)
        {
            // Returns the breakdown detail rows for the given MOTO_TEI division value.
            IEnumerable<UdtUchiwakeDetail> retVal = null;
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeDetail).Name))
            {
                // The parameter name is taken from the ReadUchiwakeDetail constant rather than
                // written as a literal, so it follows that type's definition.
                dba.SetParam(ReadUchiwakeDetail.PRM_MOTO_TEI_KBN, SqlDbType.Int, motoTeiKbn);
                retVal = dba.ExecProcedure<UdtUchiwakeDetail>();

                // 中項目情報を取得できない場合はエラーステータスを設定する
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(C150_GET_CHUKOMOKU_ALL.NORMAL);
                }
                else
                {
                    setStatus(C150_GET_CHUKOMOKU_ALL.CONDITION_ERR);
                }
            }
            // 中項目情報を復帰
            return returnResponse(retVal);
        }


        /// <summary>
        /// 原単位情報一覧取得
        /// </summary>
        public IEnumerable<UdtGentaniJoho> GetGentaniJohoAll()
        {
            // Reads all unit-rate rows without parameters and, like the other single reads,
            // returns them even when the status is CONDITION_ERR.
            IEnumerable<UdtGentaniJoho> retVal = null;
            using (var dba = getDataBaseAccess(typeof(ReadGentaniJohoAll).Name))
            {
                retVal = dba.ExecProcedure<UdtGentaniJoho>();

                // 原単位情報を取得できない場合はエラーステータスを設定する
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Success and failure set different codes from the same status group, so the
                    // caller has to check the status to tell an error apart from a valid result.
                    setStatus(C150_GET_GENTANI_ALL.NORMAL);
                }
                else
                {
                    setStatus(C150_GET_GENTANI_ALL.CONDITION_ERR);
                }
            }
            // 原単位情報を復帰
            return returnResponse(retVal);
        }

        #endregion 取得系
    }
}
