/*
 * Serves line-item requests for the E010_Mitsumori service by sending parameters to stored
 * procedures through getDataBaseAccess and mapping the result sets to typed rows. Most methods
 * follow one pattern: open a disposable database access object named after a procedure type, set
 * scalar or table-valued parameters, execute, then compare ReturnValue with SUCCESS to choose a
 * success or error status through setStatus. Successful results pass through returnResponse before
 * they are returned. Failures give null for reads and false for writes. The two selected-row
 * readers work in two stages: they call a procedure once per selected summary row to build a list,
 * then send that list as one table parameter to a detail procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region KamokubetsuSimMeisaiList

        /// <summary>
        /// Gathers rows in one of two ways, either expanded from summary selections or taken as
        /// given, then sends them with TANKA_SOGAKU_FLG to a detail procedure. Only rows whose
        /// MOTO_TEI_KBN matches prm.MOTO_TEI_KBN are returned. If any procedure call fails, the
        /// method returns null and sets the error status.
        /// </summary>
        public IEnumerable<UdtReadKamokubetsuMeisaiSimDetailListRet> GetKamokubetsuSelectedSimMeisaiList(
            WsKamokubetsuSelectedMeisaiSimListPrm prm)
        {
            IEnumerable<UdtReadKamokubetsuMeisaiSimDetailListRet> results = null;
            // Collects rows from every summary selection so that the second procedure receives
            // them all in one table-valued parameter.
            var list = new List<UdtKamokubetsuSimMeisaiListRet>();
            // Summary selections take precedence. When any exist, selectMeisaiIndexs is ignored;
            // when none exist, the directly selected rows are forwarded unchanged and skip the
            // adjustments below. Count() on a null collection would throw, so both collections
            // must be non-null.
            if (prm.selectShukeiIndexs.Count() > 0)
            {
                foreach (var item in prm.selectShukeiIndexs)
                {
                    var param = new WsKamokubetsuMeisaiListPrm
                    {
                        BukenNo = item.BUKEN_NO,
                        ShumokuCode = item.SHUMOKU_CD,
                        KamokuCode = item.KAMOKU_CD
                    };
                    // A database access object is opened and disposed for each summary row, so N
                    // selections make N procedure calls before the detail call.
                    using (var db1 = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadKamokubetsuSimMeisaiList).Name, "GetKamokubetsuSelectedSimMeisaiList"))
                    {
                        db1.SetParam("BUKEN_NO", SqlDbType.Int, param.BukenNo);
                        db1.SetParam("SHUMOKU_CD", SqlDbType.Char, param.ShumokuCode);
                        db1.SetParam("KAMOKU_CD", SqlDbType.Char, param.KamokuCode);
                        var result1 = db1.ExecProcedure<UdtKamokubetsuSimMeisaiListRet>();
                        // chuMei is the base for apportioning. It sums MEISAI_SU times
                        // BEFORE_MEISAI_TN over the rows with the selection's MOTO_TEI_KBN,
                        // counting a null value as zero.
                        var chuMei = result1.Where(x => x.MOTO_TEI_KBN == item.MOTO_TEI_KBN).Sum(y => (y.MEISAI_SU ?? 0) * (y.BEFORE_MEISAI_TN ?? 0));
                        foreach (var item1 in result1)
                        {
                            // Every returned row takes the selection's UCHI_TN_KOTEI_FLG,
                            // whichever mode is active.
                            item1.MEI_TN_KOTEI_FLG = item.UCHI_TN_KOTEI_FLG;
                            // When TANKA_SOGAKU_FLG is false, only TN_HENKO_RT is copied, and the
                            // same flag goes to the detail procedure as FUNC_FLG. When it is true,
                            // SHUKEI_KG is spread across the rows, and a zero chuMei sets
                            // AFTER_MEISAI_TN to 0 instead of dividing by zero.
                            if (prm.TANKA_SOGAKU_FLG == false)
                            {
                                item1.TN_HENKO_RT = item.TN_HENKO_RT;
                            }
                            else if (chuMei != 0)
                            {
                                // Each row gets its share of SHUKEI_KG in proportion to its part
                                // of chuMei. For rows 2×100 and 3×100, chuMei is 500, so SHUKEI_KG
                                // 1000 gives AFTER_MEISAI_TN values of 200×1000/500 = 400 and
                                // 300×1000/500 = 600. Rows with a different MOTO_TEI_KBN are
                                // scaled against the same matching total. A null MEISAI_SU or
                                // BEFORE_MEISAI_TN makes the lifted product null, so that row's
                                // result is null.
                                item1.AFTER_MEISAI_TN = (item1.MEISAI_SU * item1.BEFORE_MEISAI_TN) * item.SHUKEI_KG / chuMei;
                            }
                            else
                                item1.AFTER_MEISAI_TN = 0;
                        }

                        // ReturnValue is checked only after the rows have been adjusted. On
                        // failure the method stops at once, discarding the rows already gathered
                        // and never calling the detail procedure.
                        if (db1.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                        {
                            list.AddRange(result1);
                        }
                        else
                        {
                            result1 = null;
                            setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.ERROR);
                            return null;
                        }
                    }
                }
            }
            else
            {
                list.AddRange(prm.selectMeisaiIndexs);
            }
            // The detail procedure runs once with the whole list, even when the list is empty.
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadKamokubetsuMeisaiSimDetailList).Name, "GetKamokubetsuSelectedSimMeisaiList"))
            {
                db.SetParam("UdtKamokubetsuSimMeisaiListRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(list));
                // FUNC_FLG passes the same mode that chose between copying TN_HENKO_RT and
                // apportioning SHUKEI_KG above.
                db.SetParam("FUNC_FLG", SqlDbType.Bit, prm.TANKA_SOGAKU_FLG);
                results = db.ExecProcedure<UdtReadKamokubetsuMeisaiSimDetailListRet>();
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.SUCCESS);
                    //#1944 -sta 2020/06/24 比較名称対応
                    results = returnResponse(results.Where(x => x.MOTO_TEI_KBN == prm.MOTO_TEI_KBN).ToArray());
                    //#1944 -end 2020/06/24 比較名称対応
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.ERROR);
                    results = null;
                }
            }
            return results;
        }
        #endregion

        #region KamokubetsuShitaMitsumoriMeisaiDetailList

        /// <summary>
        /// Follows the same two-stage flow as the simulation reader. Here summary rows are expanded
        /// without any adjustment, no mode flag is sent, and the detail rows are returned
        /// unfiltered.
        /// </summary>
        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> GetKamokubetsuShitaSelectedMeisaiList(
            WsKamokubetsuShitaSelectedMeisaiList prm)
        {
            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> results = null;
            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> results2 = null;
            var list = new List<UdtKamokubetsuMeisaiListRet>();
            // As in the simulation reader, summary selections override selectMeisaiIndexs.
            if (prm.selectShukeiIndexs.Count() > 0)
            {
                foreach (var item in prm.selectShukeiIndexs)
                {
                    var param = new WsKamokubetsuMeisaiListPrm
                    {
                        BukenNo = item.BUKEN_NO,
                        ShumokuCode = item.SHUMOKU_CD,
                        KamokuCode = item.KAMOKU_CD
                    };
                    using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadKamokubetsuMeisaiList).Name, "GetKamokubetsuShitaSelectedMeisaiList"))
                    {
                        db.SetParam("BUKEN_NO", SqlDbType.Int, param.BukenNo);
                        db.SetParam("SHUMOKU_CD", SqlDbType.Char, param.ShumokuCode);
                        db.SetParam("KAMOKU_CD", SqlDbType.Char, param.KamokuCode);
                        IEnumerable<UdtKamokubetsuMeisaiListRet> meisaiResults = db.ExecProcedure<UdtKamokubetsuMeisaiListRet>();
                        // If expanding any summary row fails, the whole request ends with null, so
                        // a partial list never reaches the detail procedure.
                        if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                        {
                            list.AddRange(meisaiResults);
                        }
                        else
                        {
                            meisaiResults = null;
                            setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.ERROR);
                            return null;
                        }
                    }
                }
            }
            else
            {
                list.AddRange(prm.selectMeisaiIndexs);
            }
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadKamokubetsuShitaMeisaiDetailList).Name, "GetKamokubetsuShitaSelectedMeisaiList"))
            {
                db.SetParam("UdtKamokubetsuMeisaiListRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(list));
                // results2 holds the raw rows so that results stays null unless the call succeeds.
                results2 = db.ExecProcedure<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.SUCCESS);
                    results = returnResponse(results2);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.ERROR);
                    results = null;
                }
            }
            return results;
        }
        #endregion

        #region GyoushabetsuMeisaiList

        public VmMeisaiCalc GetGyoushabetsuMeisaiList(
            WsGyoushabetsuMeisaiListPrm prm)
        {
            VmMeisaiCalc result = null;
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadGyoushabetsuMeisaiList).Name, "GetGyoushabetsuMeisaiList"))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, prm.BukenNo);
                db.SetParam("KYOURYOKU_GYOUSHA_NO", SqlDbType.Int, prm.KyouryokuGyoushaNo);

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_GYOUSHABETSU_MEISAI_LIST.SUCCESS);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_GYOUSHABETSU_MEISAI_LIST.ERROR);
                }
            }
            return result;
        }
        #endregion

        #region WriteGyoushabetsuMeisai

        /// <summary>
        /// Saves KamokubetsuMeisaiList and KamokubetsuTekiyoList in one procedure call as two
        /// table-valued parameters. The caller gets true or false through returnResponse, and the
        /// status is set to match.
        /// </summary>
        public bool? WriteKamokubetsuMeisai(
            WsWriteKamokubetsuMeisaiPrm prm)
        {
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteKamokubetsuMeisaiList).Name, "WriteKamokubetsuMeisai"))
            {
                db.SetParam("UdtKamokubetsuMeisaiListRet", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(prm.KamokubetsuMeisaiList));
                db.SetParam("UdtKamokubetsuTekiyoPrm", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(prm.KamokubetsuTekiyoList));

                // No result set is read, so success is judged only from ReturnValue.
                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI.SUCCESS);
                    return returnResponse(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI.ERROR);
                    return returnResponse(false);
                }
            }
        }
        #endregion

        #region GetGyoushabetsuMeisaiDetailList

        /// <summary>
        /// Reads detail rows for rows passed directly as a table-valued parameter, with no summary
        /// expansion and no MOTO_TEI_KBN filtering.
        /// </summary>
        public IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> GetKamokubetsuMeisaiDetailList(
            IEnumerable<UdtKamokubetsuMeisaiListRet> prm)
        {
            IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> results = null;
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadKamokubetsuMeisaiDetailList).Name, "GetKamokubetsuMeisaiDetailList"))
            {
                db.SetParam("UdtKamokubetsuMeisaiListRet", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(prm));
                results = db.ExecProcedure<UdtReadKamokubetsuMeisaiDetailListRet>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST.SUCCESS);
                    results = returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST.ERROR);
                    results = null;
                }
            }
            return results;
        }
        #endregion

        #region WriteGyoushabetsuMeisaiDetail

        /// <summary>
        /// Writes detail rows back in one call. The table parameter uses the row type that
        /// GetKamokubetsuMeisaiDetailList returns, so that method's output can be sent here after
        /// editing.
        /// </summary>
        public bool? WriteKamokubetsuMeisaiDetail(IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> prm)
        {
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteKamokubetsuMeisaiDetailList).Name, "WriteKamokubetsuMeisaiDetail"))
            {
                db.SetParam("UdtReadKamokubetsuMeisaiDetailListRet", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(prm));
                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL.SUCCESS);
                    return returnResponse(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL.ERROR);
                    return returnResponse(false);
                }
            }

        }
        #endregion

        #region GetGyoushabetsuMeisaiTekiyoList

        /// <summary>
        /// Reads rows by BUKEN_NO and KAMOKU_CD only, so prm.ShumokuCode is not sent to the
        /// procedure. Returns null on failure.
        /// </summary>
        public IEnumerable<UdtIOMeisaiTekiyo> GetKamokubetsuMeisaiTekiyoList(WsKamokubetsuMeisaiListPrm prm)
        {
            IEnumerable<UdtIOMeisaiTekiyo> results = null;
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadKamokubetsuMeisaiTekiyoList).Name, "GetKamokubetsuMeisaiTekiyoList"))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, prm.BukenNo);
                db.SetParam("KAMOKU_CD", SqlDbType.Char, prm.KamokuCode);

                results = db.ExecProcedure<UdtIOMeisaiTekiyo>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST.SUCCESS);
                    results = returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST.ERROR);
                    results = null;
                }
            }
            return results;
        }
        #endregion

    }
}
