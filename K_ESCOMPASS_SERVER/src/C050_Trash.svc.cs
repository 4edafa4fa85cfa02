/*
 * Handles the trash operations for project buken records through stored procedures: reading the
 * delete-flag list for an option code, restoring records, deleting a record tree, clearing by
 * option code, and a reduction that chains flagging, deletion and a database shrink. Each method
 * opens a database access object for one procedure, binds its parameters, runs it, and turns the
 * return value into a status from its own constant group before calling returnResponse. Record
 * collections always travel as a single structured table built by List2DataTable.
 * ReduceProjectData is the only method whose calls depend on order: it runs three procedures in
 * sequence and stops at the first failure.
 */
using System.Collections.Generic;
using System.Data;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The class holds no fields, so the methods share nothing here beyond the base-class calls.
    /// Every path sets exactly one status, and ReduceProjectData borrows the DeleteProjectBukenTree
    /// status group.
    /// </summary>
    public class C050_Trash : KServiceBase, IC050_Trash
    {
        /// <summary>
        /// C050 DeleteProjectBukenTree
        /// プロジェクト部建情報ツリー削除
        /// </summary>
        /// <param name="deleteTargetIOProjectBuken">削除対象プロジェクト部建情報コレクション</param>
        /// <returns>なし</returns>
        public void DeleteProjectBukenTree(WsIOProjectBuken deleteTargetIOProjectBuken)
        {
            // Tree deletion sends both the record table and the option code, whereas the restore
            // path sends only the table.
            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.DeleteProjectBuken).Name))
            {
                // パラメタ設定
                dba.SetParam("UdtIOProjectBukenInf",
                    SqlDbType.Structured,
                    deleteTargetIOProjectBuken.ProjectBukenInfo.List2DataTable());
                dba.SetParam("OPTION_CD", SqlDbType.Int, deleteTargetIOProjectBuken.OptionCode);

                // No result set is read here; only the procedure's return value decides the
                // status.
                dba.ExecProcedure();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.NORMAL_END);
                        break;
                    // Any non-NORMAL value, a no-data code included, maps to DB_ERROR.
                    default:
                        this.setStatus(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.DB_ERROR);
                        break;
                }
            }
            // returnResponse runs after the using block, so the access object is already disposed
            // when the response is built.
            this.returnResponse();
        }

        /// <summary>
        /// GetProjectBukenDelFlgList
        /// 表示下期削除フラグリスト取得
        /// </summary>
        /// <param name="optionCode">オプションコード</param>
        /// <returns>プロジェクト部建情報コレクション</returns>
        public IEnumerable<UdtIOProjectBukenInf> GetProjectBukenDelFlgList(int? optionCode)
        {
            IEnumerable<UdtIOProjectBukenInf> ret;

            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadProjectBukenDelflgList).Name))
            {
                // パラメタ設定
                dba.SetParam("OPTION_CD", SqlDbType.Int, optionCode);

                // 実行
                ret = dba.ExecProcedure<UdtIOProjectBukenInf>();

                // status判定
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST.NORMAL_END);
                        break;
                    // Unlike the write methods, this read reports a no-data return as NODATA
                    // rather than as an error.
                    case SqlServerConstant.RETURN_VALUE.NOMAL_NODATA:
                        this.setStatus(ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST.NODATA);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST.DB_ERROR);
                        break;
                }
            }
            // ret holds whatever ExecProcedure returned regardless of the status chosen, so a
            // DB_ERROR or NODATA response still carries it.
            return this.returnResponse(ret);
        }

        /// <summary>
        /// WriteProjectBukenDelFlgRest
        /// プロジェクト部建情報削除フラグ復旧
        /// </summary>
        /// <param name="restoreTargetIOProjectBuken">リストア対象物件情報コレクション</param>
        /// <returns>なし</returns>
        public void WriteProjectBukenDelFlgRest(IEnumerable<UdtIOProjectBukenInf> restoreTargetIOProjectBuken)
        {
            // Only the record table is sent; no option code goes with a restore.
            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteProjectBukenDefflgRest).Name))
            {
                // パラメタ設定
                dba.SetParam("UdtIOProjectBukenInf",
                    SqlDbType.Structured,
                    restoreTargetIOProjectBuken.List2DataTable());

                // 実行
                dba.ExecProcedure();

                // status判定
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST.NORMAL_END);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST.DB_ERROR);
                        break;
                }
            }
            this.returnResponse();
        }

        /// <summary>
        /// C050 DeleteProjectBukenTrashClear
        /// プロジェクト部建情報削除フラグクリア
        /// </summary>
        /// <param name="optionCode">オプションコード</param>
        /// <returns>なし</returns>
        public void DeleteProjectBukenTrashClear(int? optionCode)
        {
            // No record table is sent here; the nullable option code is the procedure's only
            // input.
            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.DeleteProjectBukenTrashClear).Name))
            {
                // パラメタ設定
                dba.SetParam("OPTION_CD", SqlDbType.Int, optionCode);

                // 実行
                dba.ExecProcedure();

                // status判定
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR.NORMAL_END);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR.DB_ERROR);
                        break;
                }
            }
            this.returnResponse();
        }

        /// <summary>
        /// C050 ReduceProjectData
        /// プロジェクトデータ削減
        /// </summary>
        /// <param name="deleteTargetIOProjectBuken">削除対象物件情報</param>
        /// <returns>なし</returns>
        public void ReduceProjectData(WsIOProjectBuken deleteTargetIOProjectBuken)
        {
            // The first step calls the same procedure that
            // C040_DelProjectBuken.WriteProjectBukenDelflg uses. Here only its return value is
            // checked, and the returned rows are not passed on to the caller.
            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteProjectBukenDelflg).Name))
            {
                // パラメタ設定
                dba.SetParam("UdtIOProjectBukenInf",
                    SqlDbType.Structured,
                    deleteTargetIOProjectBuken.ProjectBukenInfo.List2DataTable());

                dba.ExecProcedure<UdtUchiwakeHaitaRet>();

                switch (dba.ReturnValue)
                {
                    // A NORMAL result sets no status at this point. The status is set only when
                    // the last step succeeds or when any step fails.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        break;
                    default:
                        // On failure the method sets DB_ERROR, responds and returns from inside
                        // the using block, so the deletion and shrink never run. This code does
                        // not undo the flags that were already written.
                        this.setStatus(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.DB_ERROR);
                        this.returnResponse();
                        return;
                }
            }

            // In the second step the table is built again from ProjectBukenInfo and sent with the
            // option code, just as DeleteProjectBukenTree does.
            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.DeleteProjectBuken).Name))
            {
                // パラメタ設定
                dba.SetParam("UdtIOProjectBukenInf",
                    SqlDbType.Structured,
                    deleteTargetIOProjectBuken.ProjectBukenInfo.List2DataTable());
                dba.SetParam("OPTION_CD", SqlDbType.Int, deleteTargetIOProjectBuken.OptionCode);

                dba.ExecProcedure();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        break;
                    default:
                        // If the deletion fails, the shrink is skipped. The records flagged by the
                        // first step stay flagged.
                        this.setStatus(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.DB_ERROR);
                        this.returnResponse();
                        return;
                }
            }

            // The third step binds no parameters and runs only after both earlier procedures
            // returned NORMAL.
            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ExecDBShrink).Name))
            {
                dba.ExecProcedure();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // NORMAL_END is set only here, so a success status means all three
                        // procedures returned NORMAL.
                        this.setStatus(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.NORMAL_END);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.DB_ERROR);
                        this.returnResponse();
                        // Returning here skips the final call, so returnResponse runs exactly once
                        // on every path that finishes without an exception.
                        return;
                }
            }
            // This is reached only after all three steps succeed.
            this.returnResponse();
        }
    }
}
