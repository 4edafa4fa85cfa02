/*
 * Exposes service operations that read and write property records and their attached data,
 * analysis and unit-rate rows, code and name duplicate checks, order-recipient master and
 * evaluation records, and project totals, each through a single stored-procedure call. Each method
 * opens a database access object chosen by the simple name of a procedure type, binds scalar
 * parameters or a table-valued parameter built with List2DataTable, executes, and then branches on
 * the procedure's ReturnValue. The branch records a status constant with setStatus before
 * producing its result, and nearly every path hands its result to returnResponse, whose value is
 * what the caller receives. The class keeps no fields, so nothing is shared between calls except
 * what the inherited setStatus and returnResponse members hold.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Holds no fields of its own; setStatus, returnResponse and getDataBaseAccess are inherited
    /// members, so any state between the status call and the response call lives in KServiceBase.
    /// </summary>
    public class C030_BukenUpdate : KServiceBase, IC030_BukenUpdate
    {
        /// <summary>
        /// 物件情報を書き込む
        /// </summary>
        public UdtBukenInf WriteBukenInf(UdtBukenInf bukenInf)
        {
            // Assigned inside the using block by ExecProcedure, then read only within that block,
            // before the access object is disposed.
            IEnumerable<UdtBukenInf> udtBukenInfList;

            // The stored procedure is selected by the type name WriteBukenInf, not by this
            // method's name; the using block disposes the access object on every exit, including
            // the returns inside the switch.
            using (var dataBase = getDataBaseAccess(typeof(WriteBukenInf).Name))
            {
                // Wrapping the single record in a one-element array makes List2DataTable produce a
                // one-row table for the structured UdtBukenInf parameter.
                dataBase.SetParam("UdtBukenInf", System.Data.SqlDbType.Structured, new UdtBukenInf[] { bukenInf }.List2DataTable<UdtBukenInf>());
                // Rows returned by the procedure are mapped to UdtBukenInf; on the insert path the
                // returned row, not the input object, is what the caller gets back.
                udtBukenInfList = dataBase.ExecProcedure<UdtBukenInf>();

                // A null BUKEN_NO selects the insert branch and any value selects the update
                // branch; the branches differ only in which object is returned on success.
                if (!bukenInf.BUKEN_NO.HasValue) //新規登録
                {
                    switch (dataBase.ReturnValue)
                    {
                        case SqlServerConstant.RETURN_VALUE.SUCCESS:
                            // Insert succeeds only when the procedure reports SUCCESS and yields
                            // exactly one row; with SUCCESS but zero rows, or two rows, the status
                            // is FAIL and null is returned.
                            if (udtBukenInfList.Count() == 1)
                            {
                                setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS);
                                return returnResponse<UdtBukenInf>(udtBukenInfList.First());
                            }
                            else
                            {
                                setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.FAIL);
                                return returnResponse<UdtBukenInf>(null);
                            }
                        // Any return value other than SUCCESS sets FAIL and returns null, whatever
                        // rows were read.
                        default:
                            setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.FAIL);
                            return returnResponse<UdtBukenInf>(null);
                    }
                }
                else //更新
                {
                    // On update the row count is not checked; only the procedure's return value
                    // decides the outcome.
                    switch (dataBase.ReturnValue)
                    {
                        case SqlServerConstant.RETURN_VALUE.SUCCESS:
                            setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS);
                            // The caller's own object is echoed back unchanged, so any rows the
                            // procedure produced on update are discarded.
                            return returnResponse<UdtBukenInf>(bukenInf);
                        default:
                            setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.FAIL);
                            return returnResponse<UdtBukenInf>(null);
                    }
                }
            }
        }

        /// <summary>
        /// 物件附属情報を書き込む
        /// </summary>
        public UdtBukenDALRIVOInf WriteBukenDALRIVOInf(UdtBukenDALRIVOInf bukenDALRIVOInf)
        {
            // Follows the same insert/update logic as WriteBukenInf, with the attached-information
            // type and procedure, and reports through the same C030_UPDATE_BUKEN_INF status
            // constants.
            IEnumerable<UdtBukenDALRIVOInf> udtBukenDALRIVOInfList;

            using (var dataBase = getDataBaseAccess(typeof(WriteBukenDALRIVOInf).Name))
            {
                // A one-element array becomes a one-row table for the structured
                // UdtBukenDALRIVOInf parameter.
                dataBase.SetParam("UdtBukenDALRIVOInf", System.Data.SqlDbType.Structured, new UdtBukenDALRIVOInf[] { bukenDALRIVOInf }.List2DataTable<UdtBukenDALRIVOInf>());
                udtBukenDALRIVOInfList = dataBase.ExecProcedure<UdtBukenDALRIVOInf>();

                // BUKEN_NO is null for a new attached record, which requires exactly one returned
                // row to succeed.
                if (!bukenDALRIVOInf.BUKEN_NO.HasValue) //新規登録
                {
                    switch (dataBase.ReturnValue)
                    {
                        case SqlServerConstant.RETURN_VALUE.SUCCESS:
                            // Exactly one returned row is accepted; zero or several rows map to
                            // FAIL and a null response.
                            if (udtBukenDALRIVOInfList.Count() == 1)
                            {
                                setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS);
                                return returnResponse<UdtBukenDALRIVOInf>(udtBukenDALRIVOInfList.First());
                            }
                            else
                            {
                                setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.FAIL);
                                return returnResponse<UdtBukenDALRIVOInf>(null);
                            }
                        default:
                            setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.FAIL);
                            return returnResponse<UdtBukenDALRIVOInf>(null);
                    }
                }
                else //更新
                {
                    switch (dataBase.ReturnValue)
                    {
                        case SqlServerConstant.RETURN_VALUE.SUCCESS:
                            setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS);
                            // On update the input object is returned as is, without reading back
                            // the procedure's rows.
                            return returnResponse<UdtBukenDALRIVOInf>(bukenDALRIVOInf);
                        default:
                            setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.FAIL);
                            return returnResponse<UdtBukenDALRIVOInf>(null);
                    }
                }
            }
        }

        /// <summary>
        /// 物件情報を取得する
        /// </summary>
        public UdtBukenInf GetBukenInf(int? bukenNo)
        {
            // Starts as null via default(List<...>) and is replaced by ExecProcedure before any
            // read.
            IEnumerable<UdtBukenInf> bukenInfList = default(List<UdtBukenInf>);

            // The read runs the ReadBukenInf procedure; bukenNo is nullable and is bound as given,
            // including null.
            using (var dataBase = getDataBaseAccess(typeof(ReadBukenInf).Name))
            {
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                bukenInfList = dataBase.ExecProcedure<UdtBukenInf>();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        // Exactly one row is required; no row or several rows both give
                        // C030_GET_BUKEN_INF.FAIL and a null response.
                        if (bukenInfList.Count() == 1)
                        {
                            setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.SUCCESS);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.FAIL);
                            return returnResponse<UdtBukenInf>(null);
                        }
                        // Leaving the switch closes the using block, and the method then returns
                        // the first row; this point is reached only when the count was one, so
                        // First cannot throw.
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.FAIL);
                        return returnResponse<UdtBukenInf>(null);
                }
            }
            return returnResponse<UdtBukenInf>(bukenInfList.First());
        }

        /// <summary>
        /// 物件附属情報を取得する
        /// </summary>
        public UdtBukenDALRIVOInf GetBukenDALRIVOInf(int? bukenNo)
        {
            // Same single-row read as GetBukenInf, using the ReadBukenDALRIVOInf procedure and the
            // same C030_GET_BUKEN_INF status constants.
            IEnumerable<UdtBukenDALRIVOInf> udtBukenDALRIVOInfList = default(List<UdtBukenDALRIVOInf>);

            using (var dataBase = getDataBaseAccess(typeof(ReadBukenDALRIVOInf).Name))
            {
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);
                udtBukenDALRIVOInfList = dataBase.ExecProcedure<UdtBukenDALRIVOInf>();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        // Both an empty result and multiple rows count as failure, so a caller
                        // cannot tell "not found" from "ambiguous" by status alone.
                        if (udtBukenDALRIVOInfList.Count() == 1)
                        {
                            setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.SUCCESS);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.FAIL);
                            return returnResponse<UdtBukenDALRIVOInf>(null);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.FAIL);
                        return returnResponse<UdtBukenDALRIVOInf>(null);
                }
            }
            // Only reached after the count check passed, so exactly one row exists here.
            return returnResponse<UdtBukenDALRIVOInf>(udtBukenDALRIVOInfList.First());
        }

        /// <summary>
        /// 物件コードを重複チェックする
        /// </summary>
        public void ChkBukenCode(UdtBukenInf bukenInf)
        {
            // The result of the code check is carried only by the status; the procedure's rows are
            // read and discarded, and the method returns nothing.
            using (var dataBase = getDataBaseAccess(typeof(CheckBukenCode).Name))
            {
                // PROJECT_NO, MITSUMORICODE_TXT and BUKEN_NO are all taken from the one record;
                // BUKEN_NO may be null and is bound as given.
                dataBase.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, bukenInf.PROJECT_NO);
                dataBase.SetParam("MITSUMORICODE_TXT", System.Data.SqlDbType.NVarChar, bukenInf.MITSUMORICODE_TXT);
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenInf.BUKEN_NO);
                dataBase.ExecProcedure<UdtBukenInf>();
                // SUCCESS sets C030_CHK_BUKEN_CODE.SUCCESS; every other return value sets FAIL.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_CHK_BUKEN_CODE.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_CHK_BUKEN_CODE.FAIL);
                        break;
                }
            }
            // Called with no argument because the method returns void; the status set above is the
            // only outcome.
            returnResponse();
        }

        /// <summary>
        /// 物件コードを重複チェックする
        /// </summary>
        public UdtUchiwakeMeisaiDataCheck ChkBukenCode_Brinetro(UdtBukenInf bukenInf)
        {
            // Unlike ChkBukenCode, this check is keyed on SHITEN_CD (bound as Char) instead of
            // PROJECT_NO and returns a check row rather than only a status.
            IEnumerable<UdtUchiwakeMeisaiDataCheck> udtBukenBrinetroCheckList = default(List<UdtUchiwakeMeisaiDataCheck>);
            using (var dataBase = getDataBaseAccess(typeof(CheckBukenCode_Brinetro).Name))
            {
                dataBase.SetParam("SHITEN_CD", System.Data.SqlDbType.Char, bukenInf.SHITEN_CD);
                dataBase.SetParam("MITSUMORICODE_TXT", System.Data.SqlDbType.NVarChar, bukenInf.MITSUMORICODE_TXT);
                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenInf.BUKEN_NO);
                // The procedure's rows are mapped to UdtUchiwakeMeisaiDataCheck, a different type
                // from the UdtBukenInf input.
                udtBukenBrinetroCheckList = dataBase.ExecProcedure<UdtUchiwakeMeisaiDataCheck>();
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_CHK_BUKEN_CODE.SUCCESS);
                        // A null or empty result is turned into a fresh object with DATACHECK_KBN
                        // set to 0, so on success the caller always receives an object.
                        if(udtBukenBrinetroCheckList == null || udtBukenBrinetroCheckList.Count() == 0)
                        {
                            var uchiwakeMeisaiDataCheck = new UdtUchiwakeMeisaiDataCheck();
                            uchiwakeMeisaiDataCheck.DATACHECK_KBN = 0;
                            return returnResponse<UdtUchiwakeMeisaiDataCheck>(uchiwakeMeisaiDataCheck);
                        }
                        else
                        {
                            // When several rows come back only the first is returned and the rest
                            // are ignored.
                            return returnResponse<UdtUchiwakeMeisaiDataCheck>(udtBukenBrinetroCheckList.First());
                        }
                    // Any non-success return value sets FAIL and the method returns null.
                    default:
                        setStatus(ServiceStatusConstant.C030_CHK_BUKEN_CODE.FAIL);
                        return null;
                }
            }
        }

        /// <summary>
        /// プロジェクトコードを重複チェックする
        /// </summary>
        public UdtUchiwakeMeisaiDataCheck ChkProjectCode_Brinetro(UdtProjectInf projectInf)
        {
            IEnumerable<UdtUchiwakeMeisaiDataCheck> udtProjectBrinetroCheckList = default(List<UdtUchiwakeMeisaiDataCheck>);
            // Same shape as ChkBukenCode_Brinetro, but keyed on SHITEN_CD, PROJECTCODE_TXT and
            // PROJECT_NO, and it reports through the same C030_CHK_BUKEN_CODE status constants.
            using (var dataBase = getDataBaseAccess(typeof(CheckProjectCode_Brinetro).Name))
            {
                dataBase.SetParam("SHITEN_CD", System.Data.SqlDbType.Char, projectInf.SHITEN_CD);
                dataBase.SetParam("PROJECTCODE_TXT", System.Data.SqlDbType.NVarChar, projectInf.PROJECTCODE_TXT);
                dataBase.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, projectInf.PROJECT_NO);
                // The rows come back as UdtUchiwakeMeisaiDataCheck, the same type the
                // property-code check returns.
                udtProjectBrinetroCheckList = dataBase.ExecProcedure<UdtUchiwakeMeisaiDataCheck>();
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_CHK_BUKEN_CODE.SUCCESS);
                        // Empty or null is mapped to DATACHECK_KBN = 0, as in
                        // ChkBukenCode_Brinetro.
                        if (udtProjectBrinetroCheckList == null || udtProjectBrinetroCheckList.Count() == 0)
                        {
                            var uchiwakeMeisaiDataCheck = new UdtUchiwakeMeisaiDataCheck();
                            uchiwakeMeisaiDataCheck.DATACHECK_KBN = 0;
                            return returnResponse<UdtUchiwakeMeisaiDataCheck>(uchiwakeMeisaiDataCheck);
                        }
                        else
                        {
                            // With several rows, only the first is passed back.
                            return returnResponse<UdtUchiwakeMeisaiDataCheck>(udtProjectBrinetroCheckList.First());
                        }
                    default:
                        setStatus(ServiceStatusConstant.C030_CHK_BUKEN_CODE.FAIL);
                        return null;
                }
            }
        }

        /// <summary>
        /// 概要分析情報を取得する
        /// </summary>
        public IEnumerable<UdtGaiyoBunsekiJoho> GetGaiyoBunsekiInf(UdtGaiyoBunsekiJoho prm)
        {
            // Begins as an empty list and is replaced by the procedure's result set.
            IEnumerable<UdtGaiyoBunsekiJoho> result = new List<UdtGaiyoBunsekiJoho>();
            using (var dataBase = getDataBaseAccess(typeof(ReadGaiyoBunsekiJoho).Name))
            {

                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, prm.BUKEN_NO);
                // The KOMOKU_NO field of the argument is bound to the CALC_KBN parameter; apart
                // from BUKEN_NO, no other field of prm is sent.
                dataBase.SetParam("CALC_KBN", System.Data.SqlDbType.Int, prm.KOMOKU_NO);

                result = dataBase.ExecProcedure<UdtGaiyoBunsekiJoho>();


                // The return value only selects the status; the result set is returned in both
                // branches, so callers must read the status to tell success from failure.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI.FAIL);
                        break;
                }
            }
            // On failure this returns whatever ExecProcedure yielded, not an explicit null.
            return returnResponse<IEnumerable<UdtGaiyoBunsekiJoho>>(result);
        }

        /// <summary>
        /// 概要分析情報を登録する
        /// </summary>
        public bool SetGaiyoBunsekiInf(IEnumerable<UdtGaiyoBunsekiJoho> prm)
        {
            // The whole collection is converted to one table, so all rows go to
            // WriteGaiyoBunsekiJoho in a single call.
            using (var dataBase = getDataBaseAccess(typeof(WriteGaiyoBunsekiJoho).Name))
            {
                dataBase.SetParam("UdtGaiyoBunsekiJoho", System.Data.SqlDbType.Structured, prm.List2DataTable());
                // The non-generic ExecProcedure is used because no rows are read back; only
                // ReturnValue matters.
                dataBase.ExecProcedure();
                switch (dataBase.ReturnValue)
                {
                    // Success returns true and failure returns false, with C030_UPDATE_BUKEN_INF
                    // statuses rather than a status group of its own.
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS);
                        return returnResponse<bool>(true);
                    default:
                        setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.FAIL);
                        return returnResponse<bool>(false);
                }
            }
        }

        /// <summary>
        /// 原単位情報を取得する
        /// </summary>
        public IEnumerable<UdtGentaniJoho> GetGentaniInf(UdtGentaniJoho prm)
        {
            IEnumerable<UdtGentaniJoho> result = new List<UdtGentaniJoho>();
            // Mirrors GetGaiyoBunsekiInf for unit-rate data, including reporting through the
            // C030_GET_GAIYO_BUNSEKI status constants.
            using (var dataBase = getDataBaseAccess(typeof(ReadGentaniJoho).Name))
            {

                dataBase.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, prm.BUKEN_NO);
                // As in GetGaiyoBunsekiInf, KOMOKU_NO is sent as CALC_KBN.
                dataBase.SetParam("CALC_KBN", System.Data.SqlDbType.Int, prm.KOMOKU_NO);
                result = dataBase.ExecProcedure<UdtGentaniJoho>();


                // The result set is returned whether or not the procedure reports SUCCESS; only
                // the status differs.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI.FAIL);
                        break;
                }
            }
            return returnResponse<IEnumerable<UdtGentaniJoho>>(result);
        }

        /// <summary>
        /// 原単位情報を登録する
        /// </summary>
        public bool SetGentaniInf(IEnumerable<UdtGentaniJoho> prm)
        {
            // All rows of the collection are written in one call through the structured
            // UdtGentaniJoho parameter.
            using (var dataBase = getDataBaseAccess(typeof(WriteGentaniJoho).Name))
            {
                dataBase.SetParam("UdtGentaniJoho", System.Data.SqlDbType.Structured, prm.List2DataTable());
                dataBase.ExecProcedure();
                switch (dataBase.ReturnValue)
                {
                    // The boolean result mirrors ReturnValue: true only for SUCCESS, false for
                    // anything else.
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS);
                        return returnResponse<bool>(true);
                    default:
                        setStatus(ServiceStatusConstant.C030_UPDATE_BUKEN_INF.FAIL);
                        return returnResponse<bool>(false);
                }
            }
        }

        /// <summary>
        /// 物件名が重複していないか確認する
        /// </summary>
        public IEnumerable<UdtIOProjectBukenInf> CheckDuplicateBukenNm(IEnumerable<UdtBukenInf> prm)
        {
            // Every record in the collection becomes one row of the UdtBukenInf table, so many
            // names are checked in one round trip.
            using (var dataBase = getDataBaseAccess(typeof(CheckProjectBukenDuplicate).Name))
            {
                dataBase.SetParam("UdtBukenInf", System.Data.SqlDbType.Structured, prm.List2DataTable());
                // The rows come back as UdtIOProjectBukenInf, a different type from the input
                // records.
                var result = dataBase.ExecProcedure<UdtIOProjectBukenInf>();
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.SUCCESS);
                        return returnResponse<IEnumerable<UdtIOProjectBukenInf>>(result);
                    // Failure still returns the rows that were read, so only the
                    // C030_CHECK_DUPLICATE_BUKEN_NM status separates the two outcomes.
                    default:
                        setStatus(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.FAIL);
                        return returnResponse<IEnumerable<UdtIOProjectBukenInf>>(result);
                }
            }
        }

        /// <summary>
        /// 他支店でアサインされた支店アカウント権限に登録されている支店を取得
        /// </summary>
        public IEnumerable<UdtPermitedUserList> SearchPermitedShitenTable(WsSearchProjectBuken searchJoken)
        {
            // Only ProjectNo and OptionCode from the search condition are sent, both bound as Int.
            using (var dataBase = getDataBaseAccess(typeof(SearchPermitedUserList).Name))
            {
                dataBase.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, searchJoken.ProjectNo);
                dataBase.SetParam("OPTION_CD", System.Data.SqlDbType.Int, searchJoken.OptionCode);
                var result = dataBase.ExecProcedure<UdtPermitedUserList>();
                // SUCCESS returns the rows read; any other value returns null together with a FAIL
                // status.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_CHK_TASHITENUSER.SUCCESS);
                        return returnResponse<IEnumerable<UdtPermitedUserList>>(result);
                    default:
                        setStatus(ServiceStatusConstant.C030_CHK_TASHITENUSER.FAIL);
                        return returnResponse<IEnumerable<UdtPermitedUserList>>(null);
                }
            }
        }


        #region 発注先点数評価表

        /// <summary>
        /// 発注先検索結果リストを取得する。
        /// </summary>
        /// <param name="kensakuJoken"></param>
        /// <returns></returns>
        public IEnumerable<UdtHachusaki> ReadMstHachusakiList(UdtHachusaki kensakuJoken)
        {
            // Assigned inside the using block and returned after it, whatever the status.
            IEnumerable<UdtHachusaki> result;
            using (var dataBase = getDataBaseAccess(typeof(ReadMstHachusakiList).Name))
            {
                // The single search condition becomes a one-row table for the structured
                // UdtHachusaki parameter; the result rows share that type.
                var param = new UdtHachusaki[] { kensakuJoken };
                dataBase.SetParam("UdtHachusaki", System.Data.SqlDbType.Structured, param.List2DataTable());
                result = dataBase.ExecProcedure<UdtHachusaki>();

                // The switch sets only the status; the result set is returned in both branches.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        setStatus(ServiceStatusConstant.C030_HACHUSAKI_KENSAKU.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_HACHUSAKI_KENSAKU.FAIL);
                        break;
                }
            }
            return returnResponse<IEnumerable<UdtHachusaki>>(result);
        }

        /// <summary>
        /// 発注先情報を削除する
        /// </summary>
        /// <param name="deleteHachusakiCd"></param>
        public void DeleteMstHachusaki(string deleteHachusakiCd)
        {
            // The record is identified by HACHUSAKI_CD alone, bound as VarChar; nothing is read
            // back.
            using (var dataBase = getDataBaseAccess(typeof(DeleteMstHachusaki).Name))
            {
                dataBase.SetParam("HACHUSAKI_CD", System.Data.SqlDbType.VarChar, deleteHachusakiCd );

                dataBase.ExecProcedure();

                // The outcome is reported only through the C030_HACHUSAKI_DELETE status.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        setStatus(ServiceStatusConstant.C030_HACHUSAKI_DELETE.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_HACHUSAKI_DELETE.FAIL);
                        break;
                }
            }

            // The void call completes the response after the status has been set.
            returnResponse();
        }

        /// <summary>
        /// 発注先点数評価表明細情報を書き込む
        /// </summary>
        /// <param name="hachusakiHyoka"></param>
        public void WriteMstHachusakiHyoka(UdtHachusakiHyoka hachusakiHyoka)
        {
            // One evaluation record is sent as a one-row table; the method returns nothing, and
            // the outcome is visible only through C030_WRITE_HACHUSAKI_HYOKA.
            using (var dataBase = getDataBaseAccess(typeof(WriteMstHachusakiHyoka).Name))
            {
                var param = new UdtHachusakiHyoka[] { hachusakiHyoka };
                dataBase.SetParam("UdtHachusakiHyoka", System.Data.SqlDbType.Structured, param.List2DataTable());

                dataBase.ExecProcedure();

                // SUCCESS sets the success status; any other return value sets FAIL without any
                // further action.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        setStatus(ServiceStatusConstant.C030_WRITE_HACHUSAKI_HYOKA.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_WRITE_HACHUSAKI_HYOKA.FAIL);
                        break;
                }
            }

            returnResponse();

        }

        /// <summary>
        /// 施工実績建物データを取得する。
        /// </summary>
        /// <param name="hachusakiCd"></param>
        /// <returns></returns>
        public IEnumerable<UdtSekoJisekiTatemono> ReadMstTatemonoSekoJiseki(string hachusakiCd)
        {
            // Returned after the using block in both outcomes, so on failure the caller still
            // receives whatever rows were read.
            IEnumerable<UdtSekoJisekiTatemono> result;
            using (var dataBase = getDataBaseAccess(typeof(ReadMstTatemonoSekoJiseki).Name))
            {
                // Records are selected by the HACHUSAKI_CD string alone, bound as VarChar.
                dataBase.SetParam("HACHUSAKI_CD", System.Data.SqlDbType.VarChar, hachusakiCd);
                result = dataBase.ExecProcedure<UdtSekoJisekiTatemono>();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        setStatus(ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN.FAIL);
                        break;
                }
            }
            return returnResponse<IEnumerable<UdtSekoJisekiTatemono>>(result);
        }

        /// <summary>
        /// 発注先マスタ情報を取得する。
        /// </summary>
        /// <param name="hachusakiCd">取得する発注先CD</param>
        /// <returns></returns>
        public UdtHachusaki ReadMstHachusaki(string hachusakiCd)
        {
            // Assigned by ExecProcedure and read again after the using block only on the
            // single-row path.
            IEnumerable<UdtHachusaki> result;
            using (var dataBase = getDataBaseAccess(typeof(ReadMstHachusaki).Name))
            {
                // The master record is looked up by HACHUSAKI_CD, bound as VarChar.
                dataBase.SetParam("HACHUSAKI_CD", System.Data.SqlDbType.VarChar, hachusakiCd);
                result = dataBase.ExecProcedure<UdtHachusaki>();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        // Three outcomes are distinguished: one row gives SUCCESS, zero rows give
                        // NOT_MST_HACHUSAKI, and two or more give FAIL; for example, an unknown
                        // code returns null with NOT_MST_HACHUSAKI.
                        if (result.Count() == 1)
                        {
                            setStatus(ServiceStatusConstant.C030_READ_MST_HACHUSAKI.SUCCESS);
                        }
                        else if (result.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.C030_READ_MST_HACHUSAKI.NOT_MST_HACHUSAKI);
                            return returnResponse<UdtHachusaki>(null);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.C030_READ_MST_HACHUSAKI.FAIL);
                            return returnResponse<UdtHachusaki>(null);
                        }
                        // Only the one-row case reaches this break, so the First call after the
                        // block always finds its row.
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_READ_MST_HACHUSAKI.FAIL);
                        return returnResponse<UdtHachusaki>(null);
                }
            }
            return returnResponse<UdtHachusaki>(result.First());

        }

        /// <summary>
        /// 発注先点数評価表情報を取得する。
        /// </summary>
        /// <param name="hachusakiHyokaNo"></param>
        /// <returns></returns>
        public UdtHachusakiHyoka ReadHachusakiHyoka(long hachusakiHyokaNo)
        {
            IEnumerable<UdtHachusakiHyoka> result;
            using (var dataBase = getDataBaseAccess(typeof(ReadHachusakiHyoka).Name))
            {
                // The number is a long, so it is bound as BigInt.
                dataBase.SetParam("HACHUSAKI_HYOKA_NO", System.Data.SqlDbType.BigInt, hachusakiHyokaNo);
                result = dataBase.ExecProcedure<UdtHachusakiHyoka>();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        // Exactly one row is required; zero or several rows set
                        // C030_READ_HACHUSAKI_HYOKA.FAIL and return null.
                        if (result.Count() == 1)
                        {
                            setStatus(ServiceStatusConstant.C030_READ_HACHUSAKI_HYOKA.SUCCESS);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.C030_READ_HACHUSAKI_HYOKA.FAIL);
                            return returnResponse<UdtHachusakiHyoka>(null);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_READ_MST_HACHUSAKI.FAIL);
                        return returnResponse<UdtHachusakiHyoka>(null);
                }
            }
            // Reached only after the single-row check, so First does not throw.
            return returnResponse<UdtHachusakiHyoka>(result.First());

        }

        /// <summary>
        /// 発注先検索結果リストを取得する。
        /// </summary>
        /// <param name="kensakuJoken"></param>
        /// <returns></returns>
        public IEnumerable<UdtHachusakiHyokaKensakuList> ReadMstHachusakiHyoka(UdtHachusakiHyokaKensakuPrm kensakuJoken)
        {
            // The search takes UdtHachusakiHyokaKensakuPrm and returns rows of a different type,
            // UdtHachusakiHyokaKensakuList.
            IEnumerable<UdtHachusakiHyokaKensakuList> result;
            using (var dataBase = getDataBaseAccess(typeof(ReadMstHachusakiHyoka).Name))
            {
                // The search condition is wrapped as a one-row table for the structured parameter.
                var param = new UdtHachusakiHyokaKensakuPrm[] { kensakuJoken };
                dataBase.SetParam("UdtHachusakiHyokaKensakuPrm", System.Data.SqlDbType.Structured, param.List2DataTable());
                result = dataBase.ExecProcedure<UdtHachusakiHyokaKensakuList>();

                // The status alone reflects ReturnValue; the result set is returned in both
                // branches.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        setStatus(ServiceStatusConstant.C030_HACHUSAKI_HYOKA_KENSAKU.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_HACHUSAKI_HYOKA_KENSAKU.FAIL);
                        break;
                }
            }
            return returnResponse<IEnumerable<UdtHachusakiHyokaKensakuList>>(result);
        }

        /// <summary>
        /// 発注先点数評価表情報を削除する
        /// </summary>
        /// <param name="hachusakiHyokaNo"></param>
        public void DeleteHachusakiHyoka(long hachusakiHyokaNo)
        {
            // The evaluation record is removed by its long number, bound as BigInt; nothing is
            // read back.
            using (var dataBase = getDataBaseAccess(typeof(DeleteHachusakiHyoka).Name))
            {
                dataBase.SetParam("HACHUSAKI_HYOKA_NO", System.Data.SqlDbType.BigInt, hachusakiHyokaNo);

                dataBase.ExecProcedure();

                // The outcome is reported only through the C030_DELETE_HACHUSAKI_HYOKA status.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        setStatus(ServiceStatusConstant.C030_DELETE_HACHUSAKI_HYOKA.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_DELETE_HACHUSAKI_HYOKA.FAIL);
                        break;
                }
            }

            returnResponse();
        }

        /// <summary>
        /// 発注先マスタ情報を更新する
        /// </summary>
        public void UpdateMstHachusaki(UdtHachusaki hachusaki)
        {
            // The whole master record is sent as a one-row table through the UpdateMstHachusaki
            // procedure.
            using (var dataBase = getDataBaseAccess(typeof(UpdateMstHachusaki).Name))
            {
                var param = new UdtHachusaki[] { hachusaki };
                dataBase.SetParam("UdtHachusaki", System.Data.SqlDbType.Structured, param.List2DataTable());

                dataBase.ExecProcedure();

                // SUCCESS and non-success differ only in the C030_UPDATE_HACHUSAKI status set
                // here.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        setStatus(ServiceStatusConstant.C030_UPDATE_HACHUSAKI.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_UPDATE_HACHUSAKI.FAIL);
                        break;
                }
            }

            returnResponse();
        }
        #endregion

        /// <summary>
        /// 統合チェック済データを取得する
        /// </summary>
        /// <param name="ProjectNo"></param>
        /// <returns></returns>
        public UdtTotalShokeihi ReadTotalShokeihi(int ProjectNo)
        {
            // Unlike the other single-record reads, this one has no row-count check.
            IEnumerable<UdtTotalShokeihi> result;
            using (var dataBase = getDataBaseAccess(typeof(ReadTotalShokeihi).Name))
            {
                // The totals are selected by PROJECT_NO alone.
                dataBase.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, ProjectNo);
                result = dataBase.ExecProcedure<UdtTotalShokeihi>();

                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        setStatus(ServiceStatusConstant.C030_READ_TOTAL_SHOKEIHI.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_READ_TOTAL_SHOKEIHI.FAIL);
                        // A non-success return value yields FAIL and null before any row is read.
                        return returnResponse<UdtTotalShokeihi>(null);
                }
            }
            // FirstOrDefault returns null when the procedure reports SUCCESS but yields no row,
            // and ignores any rows after the first; for example, zero rows give a SUCCESS status
            // with a null result.
            return returnResponse<UdtTotalShokeihi>(result.FirstOrDefault());
        }

        /// <summary>
        /// 物件情報を更新する
        /// </summary>
        /// <param name="bukeninf"></param>
        public void UpdateTogoCheck(UdtBukenInf bukeninf)
        {
            // The full property record is sent as a single row to the UpdateTogoCheck procedure;
            // the method returns nothing.
            using (var dataBase = getDataBaseAccess(typeof(UpdateTogoCheck).Name))
            {
                var param = new UdtBukenInf[] { bukeninf };
                dataBase.SetParam("UdtBukenInf", System.Data.SqlDbType.Structured, param.List2DataTable());

                dataBase.ExecProcedure();

                // The outcome is reported only through the C030_UPDATE_TOGO_CHECK status.
                switch (dataBase.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:

                        setStatus(ServiceStatusConstant.C030_UPDATE_TOGO_CHECK.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.C030_UPDATE_TOGO_CHECK.FAIL);
                        break;
                }
            }

            // The void call completes the response after the status has been set.
            returnResponse();
        }
    }
}
