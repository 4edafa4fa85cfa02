/*
 * Saves project records with their permitted-user lists through stored procedures, and runs the
 * CheckShitenMitsumoriki query for one project. Each public method opens a DataBaseAccess named
 * after a Procedure type and binds its inputs as parameters. It then runs the procedure, maps the
 * procedure's return value to a status through setStatus, and wraps the outcome with
 * returnResponse. The two write methods share one decision. If the first project record lacks
 * PROJECT_NO, the procedure must return exactly one row. If it already carries PROJECT_NO, the
 * caller's record is echoed back. All three public methods report status through the
 * C020_UPDATE_PROJECT_INF constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// プロジェクト情報更新 WCFサービス
    /// </summary>
    public class C020_ProjectUpdate : KServiceBase, IC020_ProjectUpdate
    {
        #region プロジェクト情報更新

        /// <summary>
        /// プロジェクト情報更新
        /// </summary>
        /// <param name="ioProjectInf">プロジェクト情報</param>
        /// <returns>プロジェクト情報</returns>
        public UdtProjectInf WriteProjectInf(WsIOProjectBuken ioProjectInf)
        {
            IEnumerable<UdtProjectInf> results;
            UdtProjectInf response;

            // The procedure name comes from the Procedure type's name, so renaming that type
            // changes which procedure runs. The using block disposes dba before the response is
            // returned.
            using (DataBaseAccess dba =
                getDataBaseAccess(typeof(Procedure.WriteProjectInf).Name))
            {
                var pjInf = ioProjectInf.ProjectInf;
                var pjUser = ioProjectInf.PermitedUserList;

                // Both lists go in as table-valued parameters. List2DataTable turns each list into
                // a DataTable, whose columns must match the table type the procedure declares for
                // that parameter.
                dba.SetParam("UdtProjectInf", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtProjectInf>(pjInf));
                dba.SetParam("UdtPermitedUserList", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtPermitedUserList>(pjUser));

                checkPermitedList(pjUser);

                // The procedure runs only after both parameters are bound. Its return value, read
                // next through dba.ReturnValue, decides the status.
                results = dba.ExecProcedure<UdtProjectInf>();

                // The branch depends only on the first record's PROJECT_NO. A non-null but empty
                // list makes First() throw InvalidOperationException, so no status is set.
                if (pjInf == null || !pjInf.First().PROJECT_NO.HasValue)
                {
                    switch (dba.ReturnValue)
                    {
                        case SqlServerConstant.RETURN_VALUE.OK:
                            // Count() enumerates the results, and any count other than one is a
                            // failure even though the procedure reported OK. Example: OK with one
                            // row gives NORMAL and that row, while OK with zero or two rows gives
                            // NG and null.
                            if (results.Count() == 1)
                            {
                                setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NORMAL);
                                response = returnResponse(results.First());
                            }
                            else
                            {
                                setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NG);
                                response = returnResponse<UdtProjectInf>(null);
                            }
                            break;
                        // Any return value other than OK gives NG and a null response, whatever
                        // its code.
                        default:
                            setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NG);
                            response = returnResponse<UdtProjectInf>(null);
                            break;
                    }
                }
                else
                {
                    // With PROJECT_NO already set, only the return value matters. The result set
                    // is not inspected, and the caller's first record is returned as sent.
                    switch (dba.ReturnValue)
                    {
                        case SqlServerConstant.RETURN_VALUE.OK:
                            setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NORMAL);
                            response = returnResponse(pjInf.First());
                            break;
                        default:
                            setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NG);
                            response = returnResponse<UdtProjectInf>(null);
                            break;
                    }
                }

            }

            return response;
        }

        /// <summary>
        /// プロジェクト情報[DALRIVO]更新
        /// </summary>
        /// <param name="ioProjectInf">プロジェクト情報[DALRIVO]</param>
        /// <returns>プロジェクト情報[DALRIVO]</returns>
        public UdtProjectDALRIVOInf WriteProjectDALRIVOInf(WsIOProjectBuken ioProjectInf)
        {
            IEnumerable<UdtProjectDALRIVOInf> results;
            UdtProjectDALRIVOInf response;

            using (DataBaseAccess dba =
                getDataBaseAccess(typeof(Procedure.WriteProjectDALRIVOInf).Name))
            {
                // Only the DALRIVO list and the permitted-user list are read from the request
                // here; its ProjectInf list is not used.
                var pjInf = ioProjectInf.ProjectDALRIVOInf;
                var pjUser = ioProjectInf.PermitedUserList;

                dba.SetParam("UdtProjectDALRIVOInf", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtProjectDALRIVOInf>(pjInf));
                dba.SetParam("UdtPermitedUserList", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtPermitedUserList>(pjUser));

                checkPermitedList(pjUser);

                results = dba.ExecProcedure<UdtProjectDALRIVOInf>();

                // The same rule as WriteProjectInf applies, but for the DALRIVO record type. A list
                // that is null or whose first record has no PROJECT_NO must yield exactly one
                // result row.
                if (pjInf == null || !pjInf.First().PROJECT_NO.HasValue)
                {
                    switch (dba.ReturnValue)
                    {
                        case SqlServerConstant.RETURN_VALUE.OK:
                            // As in WriteProjectInf, zero rows or more than one row on OK counts
                            // as NG.
                            if (results.Count() == 1)
                            {
                                setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NORMAL);
                                response = returnResponse(results.First());
                            }
                            else
                            {
                                setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NG);
                                response = returnResponse<UdtProjectDALRIVOInf>(null);
                            }
                            break;
                        // Non-OK return values give NG and null, using the same
                        // C020_UPDATE_PROJECT_INF constants as the plain project write.
                        default:
                            setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NG);
                            response = returnResponse<UdtProjectDALRIVOInf>(null);
                            break;
                    }
                }
                else
                {
                    switch (dba.ReturnValue)
                    {
                        case SqlServerConstant.RETURN_VALUE.OK:
                            setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NORMAL);
                            // The caller's first DALRIVO record is echoed back, and the procedure's
                            // result set goes unused.
                            response = returnResponse(pjInf.First());
                            break;
                        default:
                            setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NG);
                            response = returnResponse<UdtProjectDALRIVOInf>(null);
                            break;
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// プロジェクト参照許可ユーザ一覧の確認
        /// </summary>
        /// <param name="_list">プロジェクト参照許可ユーザ一覧</param>
        void checkPermitedList(IEnumerable<UdtPermitedUserList> _list)
        {
        }

        #endregion

        #region 支店底見積機取込み確認

        /// <summary>
        /// 支店底見積機取込み確認
        /// </summary>
        /// <param name="ioProjectBuken">プロジェクト物件情報Object</param>
        /// <returns>プロジェクト情報</returns>
        public IEnumerable<UdtIOProjectBukenInf> CheckShitenMitsumoriki(WsIOProjectBuken ioProjectBuken)
        {
            IEnumerable<UdtIOProjectBukenInf> results;

            using (DataBaseAccess dba =
                getDataBaseAccess(typeof(Procedure.CheckShitenMitsumoriki).Name))
            {
                // Only the first project record that carries a PROJECT_NO is used, and later ones
                // are ignored. If none has one, First throws InvalidOperationException before any
                // parameter is bound.
                var pjInf = ioProjectBuken.ProjectInf.First(pj => pj.PROJECT_NO.HasValue);

                dba.SetParam("PROJECT_NO", SqlDbType.Int, pjInf.PROJECT_NO);
                dba.SetParam("SHITEN_CD", SqlDbType.Char, pjInf.SHITEN_CD);
                dba.SetParam("MITSUMORIKI_KBN", SqlDbType.Int, pjInf.MITSUMORIKI_KBN);
                // OptionCode comes from the request wrapper, not from the chosen project record.
                dba.SetParam("OPTION_CD", SqlDbType.Int, ioProjectBuken.OptionCode);

                results = dba.ExecProcedure<UdtIOProjectBukenInf>();

                // On OK the rows are kept and returned after the using block closes. Any other
                // return value sets NG and returns null from inside the block, which still
                // disposes dba.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.OK:
                        {
                            setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NORMAL);
                            break;
                        }
                    default:
                        {
                            setStatus(ServiceStatusConstant.C020_UPDATE_PROJECT_INF.NG);
                            return returnResponse<IEnumerable<UdtIOProjectBukenInf>>(null);
                        }
                }
            }

            // Unlike the write methods, this method does not check the row count, so whatever the
            // procedure produced is passed through.
            return returnResponse(results);
        }
        #endregion
    }
}
