/*
 * Serves screen column patterns: it reads the pattern list and the detail and header rows for a
 * login, screen and screen mode, writes edited patterns back, imports patterns together with
 * calculation patterns, and resets patterns. Each method opens a database access bound to one
 * stored procedure, sets its parameters, runs it and maps the return value to a SUCCESS or FAILURE
 * status of a status group. It calls returnResponse only after the access has been disposed. The
 * read methods hand the rows the procedure produced to returnResponse; the write methods pass
 * their lists as table-valued parameters built by List2DataTable and return no data.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System.Collections;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 列（表示／順序）表示処理
    /// </summary>
    public class X030_DispColPattern : KServiceBase, IX030_DispColPattern
    {
        /// <summary>
        /// 列パターン情報を取得する
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>列パターン情報</returns>
        public IEnumerable<UdtIOColumnPattern> GetColPattern(WsDispColPatternPrm prm)
        {
            // Declared outside the using block so that the rows are still in scope for
            // returnResponse after the access is disposed.
            IEnumerable<UdtIOColumnPattern> result;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadColumnPattern).Name,
                                                          "GetColPattern"))
            {
                // Login ID and screen ID are sent as VarChar and the screen mode as Int; the same
                // three keys also select the header rows in GetColPatternInf.
                dba.SetParam("SEARCH_LOGIN_ID",SqlDbType.VarChar, prm.LoginId);
                dba.SetParam("GAMEN_ID",SqlDbType.VarChar, prm.GamenId);
                dba.SetParam("GAMEN_MODE_KBN",SqlDbType.Int, prm.GamenModeKbn);

                // The typed call returns the procedure's result rows as UdtIOColumnPattern items.
                result = dba.ExecProcedure<UdtIOColumnPattern>();

                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;
                // Here success requires exactly NORMAL; any other return value sets FAILURE.
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(ServiceStatusConstant.X030_GET_COL_PATTERN.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.X030_GET_COL_PATTERN.FAILURE);
            }
            return returnResponse(result);
        }

        /// <summary>
        /// 列パターン詳細情報を取得する
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>列パターン情報</returns>
        public WsDispColPatternInf GetColPatternInf(WsDispColPatternPrm prm)
        {
            // The response object is created first and is then filled by two separate procedure
            // calls: detail rows first, then header rows.
            WsDispColPatternInf inf = new WsDispColPatternInf();

            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadColumnPatternDetail).Name,
                                                          "GetColPatternInf"))
            {
                dba.SetParam("SEARCH_LOGIN_ID",SqlDbType.VarChar, prm.LoginId);
                dba.SetParam("GAMEN_ID",SqlDbType.VarChar, prm.GamenId);
                dba.SetParam("GAMEN_MODE_KBN",SqlDbType.Int, prm.GamenModeKbn);
                // On top of the three keys shared with the list read, the detail read narrows the
                // result by column pattern number (BigInt), a selection flag sent as Bit, and an
                // option code.
                dba.SetParam("COLUMN_PATTERN_NO",SqlDbType.BigInt, prm.ColPtnNo);
                dba.SetParam("SELECT_KBN",SqlDbType.Bit, prm.SelectKbn);
                dba.SetParam("OPTION_CD",SqlDbType.Int, prm.Option_Cd);

                inf.ColPatternDetailList = dba.ExecProcedure<UdtIOColumnPatternDetail>();

                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(ServiceStatusConstant.X030_GET_COL_PATTERN_INF.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.X030_GET_COL_PATTERN_INF.FAILURE);
            }
            // A second, independent database access reads the headers whatever the detail read
            // returned, and setStatus is called again with the header read's outcome.
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadColumnPatternHeader).Name,
                                                          "GetColPatternInf"))
            {
                dba.SetParam("SEARCH_LOGIN_ID",SqlDbType.VarChar, prm.LoginId);
                dba.SetParam("GAMEN_ID",SqlDbType.VarChar, prm.GamenId);
                dba.SetParam("GAMEN_MODE_KBN",SqlDbType.Int, prm.GamenModeKbn);

                inf.ColPatternHeaderList = dba.ExecProcedure<UdtIOColumnPatternHeader>();

                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(ServiceStatusConstant.X030_GET_COL_PATTERN_INF.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.X030_GET_COL_PATTERN_INF.FAILURE);
            }

            // Both the detail and the header lists travel back in the single WsDispColPatternInf
            // object.
            return returnResponse(inf);
        }

        /// <summary>
        /// 列パターン更新
        /// </summary>
        /// <param name="inf">列パターン情報</param>
        public void UpdateColPattern(WsDispColPatternInf inf)
        {
            // Sends the pattern, detail and header lists in one procedure call as three
            // table-valued parameters.
            using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteColumnPattern).Name,
                                                          "UpdateColPattern"))
            {
                // パラメータ設定
                dba.SetParam("UdtIOColumnPattern",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(inf.ColPatternList));
                dba.SetParam("UdtIOColumnPatternDetail",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(inf.ColPatternDetailList));
                dba.SetParam("UdtIOColumnPatternHeader",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(inf.ColPatternHeaderList));

                // ストアドの実行
                dba.ExecProcedure();

                // 戻り値の取得
                SqlServerConstant.RETURN_VALUE res = dba.ReturnValue;
                if (res == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(ServiceStatusConstant.X030_UPDATE_COL_PATTERN.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.X030_UPDATE_COL_PATTERN.FAILURE);
            }
            // Called with no argument here, because the write returns no data to the caller.
            returnResponse();
        }

        /// <summary>
        /// 計算表パターンのインポート
        /// </summary>
        /// <param name="inf">WCF連携情報</param>
        public void ImportColPattern(WsDispColPatternInf inf)
        {
            // Differs from UpdateColPattern in two ways: it uses the WriteKeisanPattern procedure,
            // and it adds the calculation pattern list as a fourth table-valued parameter named
            // UdtMstKeisanPattern.
            using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteKeisanPattern).Name,
                                                          "ImportColPattern"))
            {
                // パラメータ設定
                dba.SetParam("UdtIOColumnPattern",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(inf.ColPatternList));
                dba.SetParam("UdtIOColumnPatternHeader",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(inf.ColPatternHeaderList));
                dba.SetParam("UdtIOColumnPatternDetail",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(inf.ColPatternDetailList));
                dba.SetParam("UdtMstKeisanPattern",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(inf.KeisanPatternList));

                // ストアドの実行
                dba.ExecProcedure();

                // 戻り値の取得
                SqlServerConstant.RETURN_VALUE res = dba.ReturnValue;
                if (res == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(ServiceStatusConstant.X030_IMPORT_COL_PATTERN.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.X030_IMPORT_COL_PATTERN.FAILURE);
            }

            returnResponse();
        }

        /// <summary>
        /// 列パターン初期化処理
        /// </summary>
        /// <param name="inf">列パターン情報</param>
        public void ResetColPattern(WsDispColPatternInf inf)
        {
            // Runs ResetColumnPattern with no parameters set.
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ResetColumnPattern).Name,
                                                          "ResetColPattern"))
            {
                // ストアドの実行
                dba.ExecProcedure();

                // 戻り値の取得
                SqlServerConstant.RETURN_VALUE res = dba.ReturnValue;
                // The reset reports under the X030_UPDATE_COL_PATTERN status group, the same group
                // UpdateColPattern uses.
                if (res == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(ServiceStatusConstant.X030_UPDATE_COL_PATTERN.SUCCESS);
                else
                    setStatus(ServiceStatusConstant.X030_UPDATE_COL_PATTERN.FAILURE);
            }
            returnResponse();
        }
    }

}
