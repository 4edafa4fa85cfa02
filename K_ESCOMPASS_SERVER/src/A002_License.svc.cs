/*
 * Wraps three procedures: a license check, writing a usage row at login and deleting it at logout,
 * each fed only the identification string from the login info through the shared helper
 * execRiyoInf. Each public method maps the returned value to its own NORMAL or ERROR status and
 * then writes the response header.
 */
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// A002:ライセンスチェック
    /// </summary>
    public class A002_License : KServiceBase, IA002_License
    {
        /// <summary>
        /// ライセンスチェック（判定はプロシージャ CheckLicense）
        /// </summary>
        /// <param name="loginInfo">ログイン情報（SHIKIBETSU_MOJIRETSU）</param>
        public void CheckLicense(VmLogin loginInfo)
        {
            // Only NORMAL passes; every other return value of CheckLicense is reported as ERROR.
            if (execRiyoInf(typeof(Procedure.CheckLicense).Name, loginInfo) == SqlServerConstant.RETURN_VALUE.NORMAL)
                this.setStatus(A002_CHECK_LICENSE.NORMAL);
            else
                this.setStatus(A002_CHECK_LICENSE.ERROR);
            this.returnResponse();
        }

        /// <summary>
        /// ログイン（利用者情報登録）
        /// </summary>
        /// <param name="loginInfo">ログイン情報（SHIKIBETSU_MOJIRETSU）</param>
        public void Login(VmLogin loginInfo)
        {
            if (execRiyoInf(typeof(Procedure.WriteRiyoInf).Name, loginInfo) == SqlServerConstant.RETURN_VALUE.NORMAL)
                this.setStatus(A002_LOGIN.NORMAL);
            else
                this.setStatus(A002_LOGIN.ERROR);
            this.returnResponse();
        }

        /// <summary>
        /// ログアウト（利用者情報削除）
        /// </summary>
        /// <param name="loginInfo">ログイン情報（SHIKIBETSU_MOJIRETSU）</param>
        public void Logout(VmLogin loginInfo)
        {
            // The same procedure that A001_Login.ClearLoginInfo calls with a null identification
            // string; here it gets this client's identification string instead.
            if (execRiyoInf(typeof(Procedure.DeleteRiyoInf).Name, loginInfo) == SqlServerConstant.RETURN_VALUE.NORMAL)
                this.setStatus(A002_LOGOUT.NORMAL);
            else
                this.setStatus(A002_LOGOUT.ERROR);
            this.returnResponse();
        }

        /// <summary>
        /// 識別文字列だけを渡してプロシージャを実行し、戻り値を返す
        /// </summary>
        private SqlServerConstant.RETURN_VALUE execRiyoInf(string procedureName, VmLogin loginInfo, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "")
        {
            // memberName is forwarded explicitly: CallerMemberName filled it with CheckLicense,
            // Login or Logout at the public caller, and without it getDataBaseAccess would record
            // "execRiyoInf" as UPDATE_PG.
            using (var dba = this.getDataBaseAccess(procedureName, memberName))
            {
                // パラメタ設定
                dba.SetParam(ProcParamConstant.SHIKIBETSU_MOJIRETSU, SqlDbType.VarChar, loginInfo.SHIKIBETSU_MOJIRETSU);

                // 実行
                dba.ExecProcedure();
                // The return value is read inside the using block, before the access object is
                // disposed.
                return dba.ReturnValue;
            }
        }
    }
}
