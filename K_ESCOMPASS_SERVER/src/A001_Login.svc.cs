/*
 * Answers login-time requests: user and password check, access log, password change, database
 * probe, database service start, web server service state, clearing usage rows and reading lock
 * details. The database methods share one pattern: getDataBaseAccess opens access to one procedure
 * with LOGIN_ID from the request header and UPDATE_PG from the calling method name already set,
 * the method adds its own parameters, runs the procedure and maps ReturnValue to a NORMAL or ERROR
 * status through setStatus. The client reads the outcome from the ServiceStatus response header,
 * not from the returned value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceProcess;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER.Properties;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// A001:ログイン
    /// </summary>
    public class A001_Login : KServiceBase, IA001_Login
    {
        /// <summary>
        /// ユーザ・パスワード承認
        /// </summary>
        /// <param name="loginInfo">ログイン情報（LOGIN_ID, USER_PASS）</param>
        /// <returns>利用者情報（承認されなかった場合null）</returns>
        public VmLogin CheckUser(VmLogin loginInfo)
        {
            // Null either when the procedure yields no row (FirstOrDefault) or when its return
            // value is not NORMAL; in the second case any rows that did come back are discarded.
            VmLogin ret;

            using (var dba = this.getDataBaseAccess(typeof(ReadUser).Name))
            {
                // パラメタ設定: the caller is not logged in yet, so the login id comes from the login info
                dba.SetParam(ProcParamConstant.LOGIN_ID, SqlDbType.VarChar, loginInfo.LOGIN_ID);
                // The password is passed as given, as VarChar; this method does no comparison
                // itself, so the outcome rests only on ReadUser's return value and row.
                dba.SetParam(ReadUser.PRM_USER_PASS_VARCHAR, SqlDbType.VarChar, loginInfo.USER_PASS);

                // 実行
                ret = dba.ExecProcedure<VmLogin>().FirstOrDefault();

                // status判定
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(A001_CHECK_USER.NORMAL);
                        break;
                    // Any return value other than NORMAL, not one particular code, counts as a
                    // refused login.
                    default:
                        this.setStatus(A001_CHECK_USER.ERROR);
                        ret = null;
                        break;
                }
            }
            return this.returnResponse(ret);
        }

        /// <summary>
        /// ログイン日時更新（アクセスログ）
        /// </summary>
        /// <param name="loginInfo">ログイン情報</param>
        public void UpdateLoginDate(VmLogin loginInfo)
        {
            // The access-log row is keyed by the configured company id, not by anything in
            // loginInfo; the login id reaches the procedure only through getDataBaseAccess from
            // the request header.
            using (var dba = this.getDataBaseAccess(typeof(MergeAccessLog).Name))
            {
                // パラメタ設定
                dba.SetParam(MergeAccessLog.PRM_KAISHA_ID_CHAR, SqlDbType.Char, comId);
                // No client method name is known for this call, so that parameter is sent as null.
                dba.SetParam(MergeAccessLog.PRM_CLIENT_METHOD_NAME_CHAR, SqlDbType.Char, null);
                dba.SetParam(MergeAccessLog.PRM_WEB_METHOD_NAME_CHAR, SqlDbType.Char, nameof(UpdateLoginDate));
                // The server's local clock is used, and SqlDbType.Date keeps only the day, so
                // several logins on one day carry the same date.
                dba.SetParam(MergeAccessLog.PRM_ACCESS_DATE_DATE, SqlDbType.Date, DateTime.Now);

                // 実行
                dba.ExecProcedure();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(A001_UPDATE_LOGIN_DATE.NORMAL);
                else
                    this.setStatus(A001_UPDATE_LOGIN_DATE.ERROR);
            }
            this.returnResponse();
        }

        /// <summary>
        /// パスワード変更
        /// </summary>
        /// <param name="loginInfo">ログイン情報（OLD_PASSWORD, NEW_PASSWORD）</param>
        public void ChangePassword(VmLogin loginInfo)
        {
            // Qualified in full because inside this class the simple name ChangePassword finds
            // this method, not the procedure constant type.
            using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ChangePassword).Name))
            {
                // パラメタ設定
                dba.SetParam(ProcParamConstant.OLD_PASSWORD, SqlDbType.VarChar, loginInfo.OLD_PASSWORD);
                // Both passwords come from loginInfo, while the user they apply to is given only
                // by the LOGIN_ID header value that getDataBaseAccess set.
                dba.SetParam(ProcParamConstant.NEW_PASSWORD, SqlDbType.VarChar, loginInfo.NEW_PASSWORD);

                // 実行
                dba.ExecProcedure();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(A001_CHANGE_PASSWORD.NORMAL);
                else
                    this.setStatus(A001_CHANGE_PASSWORD.ERROR);
            }
            this.returnResponse();
        }

        /// <summary>
        /// データベース接続確認
        /// </summary>
        public void CheckDataBaseState()
        {
            // Any exception while creating or disposing the access becomes the ERROR status
            // instead of a fault reaching the client.
            try
            {
                // 接続を開くだけ（プロシージャは実行しない）
                using (this.getDataBaseAccess(string.Empty))
                {
                }
                this.setStatus(A001_CHECK_DATA_BASE_STATE.NORMAL);
            }
            catch (Exception)
            {
                this.setStatus(A001_CHECK_DATA_BASE_STATE.ERROR);
            }
            this.returnResponse();
        }

        /// <summary>
        /// データベースサービス起動
        /// </summary>
        /// <param name="mode">起動モード（SINGLE_USER: シングルユーザーモード）</param>
        public void StartService(SqlServerConstant.MODE mode)
        {
            try
            {
                // A name with no installed service makes the Status query throw, which the catch
                // below turns into ERROR.
                using (var service = new ServiceController(Settings.Default.DB_SERVICE_NAME))
                {
                    // An already running service is left as it is, whatever mode is asked for, and
                    // still reports NORMAL; the mode only matters when the service is stopped.
                    if (service.Status != ServiceControllerStatus.Running)
                    {
                        // SQL Server のシングルユーザーモードは起動パラメータ -m
                        service.Start(mode == SqlServerConstant.MODE.SINGLE_USER ? new[] { "-m" } : new string[0]);
                    }
                }
                // ServiceController.Start returns once the start request is sent and does not wait
                // for Running, so NORMAL means the request was accepted, not that the database is
                // ready.
                this.setStatus(A001_START_SERVICE.NORMAL);
            }
            catch (Exception)
            {
                // サービスが無い・起動できない
                this.setStatus(A001_START_SERVICE.ERROR);
            }
            this.returnResponse();
        }

        /// <summary>
        /// Webサーバー（IIS）サービス状態確認
        /// </summary>
        /// <returns>サービスの状態（Running 等）、サービスが無い場合null</returns>
        public string CheckIISService()
        {
            // Stays null when the service query throws, so the caller then gets null together with
            // ERROR.
            string ret = null;
            try
            {
                using (var service = new ServiceController(Settings.Default.IIS_SERVICE_NAME))
                {
                    // The ServiceControllerStatus enum name, for example "Running", "Stopped" or
                    // "StartPending".
                    ret = service.Status.ToString();
                }
                this.setStatus(A001_CHECK_IIS_SERVICE.NORMAL);
            }
            catch (Exception)
            {
                // サービスが無い
                this.setStatus(A001_CHECK_IIS_SERVICE.ERROR);
            }
            return this.returnResponse(ret);
        }

        /// <summary>
        /// ログイン情報クリア（利用者情報削除）
        /// </summary>
        public void ClearLoginInfo()
        {
            using (var dba = this.getDataBaseAccess(typeof(DeleteRiyoInf).Name))
            {
                // パラメタ設定: no identification string, so every usage row of the caller's login id
                dba.SetParam(DeleteRiyoInf.PRM_SHIKIBETSU_MOJIRETSU_VARCHAR, SqlDbType.VarChar, null);

                // 実行
                dba.ExecProcedure();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(A001_CLEAR_LOGIN_INFO.NORMAL);
                else
                    this.setStatus(A001_CLEAR_LOGIN_INFO.ERROR);
            }
            this.returnResponse();
        }

        /// <summary>
        /// 排他情報詳細取得
        /// </summary>
        /// <param name="optionCode">帳票区分コード</param>
        /// <returns>排他情報詳細リスト</returns>
        public IEnumerable<UdtHaitaInfoDetail> GetHaitaDetail(int? optionCode)
        {
            // Unlike CheckUser, the rows are returned whatever the return value is; only the
            // status header tells the caller whether to use them.
            IEnumerable<UdtHaitaInfoDetail> ret;

            using (var dba = this.getDataBaseAccess(typeof(ReadHaitaInfoDetail).Name))
            {
                // パラメタ設定
                dba.SetParam(ReadHaitaInfoDetail.PRM_OPTION_CD, SqlDbType.Int, optionCode);

                // 実行
                ret = dba.ExecProcedure<UdtHaitaInfoDetail>();

                // status判定
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    this.setStatus(A001_GET_HAITA_DETAIL.NORMAL);
                else
                    this.setStatus(A001_GET_HAITA_DETAIL.ERROR);
            }
            return this.returnResponse(ret);
        }
    }
}
