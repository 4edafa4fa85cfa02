/*
 * Runs the summary-sheet service operations, each of which calls one or two stored procedures for
 * a given property number and hands the outcome back through the base class. Every operation
 * follows the same path: getDataBaseAccess opens an accessor named after a procedure, SetParam
 * binds scalar or table-valued inputs, and ExecProcedure runs it. ReturnValue is then compared
 * with NORMAL, and setStatus records a SUCCESS or SQL_ERROR code from ServiceStatusConstant before
 * returnResponse builds the reply. Read operations return rows, one record or null; write
 * operations return nothing and report only through the status. Any exception is swallowed by a
 * bare catch that records SQL_ERROR, so callers learn of a failure only from the status and a null
 * result.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// N010_総括表サービスクラスです。
    /// </summary>
    public class N010_SokatsuHyo : KServiceBase, IN010_SokatsuHyo
    {
        /// <summary>
        /// 内訳内容ツリーを取得します。
        /// </summary>
        /// <param name="prmBuken">物件情報</param>
        /// <returns>内訳内容ツリー</returns>
        public IEnumerable<UdtReadUchiwakeTreeRet> GetUchiwakeTree(UdtBukenInf prmBuken)
        {
            // The bare catch below covers everything in this try, including a null prmBuken, so a
            // failure anywhere yields SQL_ERROR and a null result instead of an exception reaching
            // the caller.
            try
            {

                // The accessor is looked up by the name of the ReadUchiwakeNotShohiTree type, so
                // renaming that type changes which procedure name is requested; the using block
                // disposes the accessor on both return paths.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadUchiwakeNotShohiTree).Name))
                {
                    // Only the property number is sent, bound as an SQL int under the name
                    // BUKEN_NO, which must match the procedure's parameter.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prmBuken.BUKEN_NO);

                    IEnumerable<UdtReadUchiwakeTreeRet> tmpResult = dba.ExecProcedure<UdtReadUchiwakeTreeRet>();

                    // ReturnValue is checked only after the call, so any rows fetched by a
                    // procedure that ended with a non-NORMAL code are dropped and null is returned
                    // instead.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_READ_UCHIWAKE_TREE.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_READ_UCHIWAKE_TREE.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                // This is the same code as a non-NORMAL return value, so from the status alone a
                // caller cannot tell an exception from an error reported by the procedure.
                this.setStatus(ServiceStatusConstant.N010_READ_UCHIWAKE_TREE.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
            }
        }

        /// <summary>
        /// 総括内訳情報を取得します。
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        /// <returns>総括内訳情報</returns>
        public IEnumerable<UdtSokatsuUchiwake> GetSokatsuUchiwake(UdtBukenInf bukenInf)
        {
            // Same read pattern as GetUchiwakeTree: one procedure, one BUKEN_NO parameter, rows or
            // null.
            try
            {

                // The UdtSokatsuUchiwake rows read here are the same row type that
                // UpdateSokatsuUchiwake and WriteHeiretsuTree send back to the database.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuUchiwake).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenInf.BUKEN_NO);

                    IEnumerable<UdtSokatsuUchiwake> tmpResult = dba.ExecProcedure<UdtSokatsuUchiwake>();

                    // On a non-NORMAL return the rows are discarded and the reply is null with
                    // N010_GET_SOKATSU_UCHIWAKE.SQL_ERROR.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtSokatsuUchiwake>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                // Any exception, including a null bukenInf, ends here with the same SQL_ERROR code
                // and a null reply.
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtSokatsuUchiwake>>(null);
            }
        }

        /// <summary>
        /// 総括内訳情報を更新します。
        /// </summary>
        /// <param name="prmSokatsuUchiwake">総括内訳情報</param>
        public void UpdateSokatsuUchiwake(IEnumerable<UdtSokatsuUchiwake> prmSokatsuUchiwake)
		{
            // Write operations follow the read pattern but return nothing; success or failure is
            // visible to the caller only through the status set below.
            try
            {

                // Runs the WriteSokatsuUchiwake procedure, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteSokatsuUchiwake).Name))
                {
                    // List2DataTable turns the rows into a DataTable so they travel as one
                    // table-valued parameter (SqlDbType.Structured); the name UdtSokatsuUchiwake
                    // must match the procedure's table parameter. No separate BUKEN_NO is bound,
                    // so any property key reaches the procedure only inside the rows.
                    dba.SetParam("UdtSokatsuUchiwake", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuUchiwake>(prmSokatsuUchiwake));

                    // The non-generic ExecProcedure is used because this write reads no rows back;
                    // only ReturnValue is examined afterwards.
                    dba.ExecProcedure();

                    // A non-NORMAL return code is the only failure signal from the procedure
                    // itself; exceptions go to the catch instead.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_SOKATSU_UCHIWAKE.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                        // returnResponse is called even though the method returns nothing,
                        // matching every other exit of the void operations in this class.
                        return;
                    }

                    this.setStatus(ServiceStatusConstant.N010_WRITE_SOKATSU_UCHIWAKE.SUCCESS);

                    // 処理終了
                    this.returnResponse();
                    // Success exit; the status set just above is the only result the caller
                    // receives.
                    return;
                }
            }
            catch
            {
                // Exceptions, such as one raised while building the table from the rows, are
                // reported with the same SQL_ERROR code as a failed procedure.
                this.setStatus(ServiceStatusConstant.N010_WRITE_SOKATSU_UCHIWAKE.SQL_ERROR);
                this.returnResponse();
                return;
            }
		}

        /// <summary>
        /// 物件情報を更新します。
        /// </summary>
        /// <param name="prmBukenInf">物件情報</param>
        public void UpdateSokatsuBuken(UdtBukenInf prmBukenInf)
        {
            // Writes a single property record through the same table-parameter route as the list
            // writes.
            try
            {

                // Runs the UpdateBukenSokatsu procedure, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(UpdateBukenSokatsu).Name))
                {
                    // The single record is wrapped in a one-element list because List2DataTable
                    // works on a sequence; the procedure therefore receives a one-row UdtBukenInf
                    // table.
                    var tmpResult = new List<UdtBukenInf>() { prmBukenInf };
                    dba.SetParam("UdtBukenInf", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtBukenInf>(tmpResult));

                    dba.ExecProcedure();

                    // A non-NORMAL code leads to N010_WRITE_BUKEN_SOKATSU.SQL_ERROR and an early
                    // return.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                        return;
                    }

                    this.setStatus(ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU.SUCCESS);

                    // 処理終了
                    this.returnResponse();
                    return;
                }
            }
            catch
            {
                // Exceptions produce the same SQL_ERROR code as a failed procedure call.
                this.setStatus(ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU.SQL_ERROR);
                this.returnResponse();
                return;
            }
        }

        /// <summary>
        /// 総括列情報を取得します。
        /// </summary>
        /// <param name="prmBukenInf">物件情報</param>
        /// <returns>総括列情報</returns>
        public IEnumerable<UdtSokatsuHeiretsu> GetSokatsuHeiretsu(UdtBukenInf prmBukenInf)
        {
            // Reads the column rows for one property with the same single-procedure pattern.
            try
            {

                // Runs ReadSokatsuHeiretsu; its UdtSokatsuHeiretsu rows are the same type
                // WriteHeiretsuTree and WriteSokatsuHeiUchKg send back.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuHeiretsu).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prmBukenInf.BUKEN_NO);

                    IEnumerable<UdtSokatsuHeiretsu> tmpResult = dba.ExecProcedure<UdtSokatsuHeiretsu>();

                    // A non-NORMAL return discards the rows and replies null with
                    // N010_GET_SOKATSU_HEIRETSU.SQL_ERROR.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtSokatsuHeiretsu>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtSokatsuHeiretsu>>(null);
            }
        }

        /// <summary>
        /// 内訳内容ツリーを取得します。
        /// </summary>
        /// <param name="prmBukenInf">物件情報</param>
        /// <returns>内訳内容ツリー</returns>
        public IEnumerable<UdtReadUchiwakeTreeRet> GetSokatusUchiwakeTree(UdtBukenInf prmBukenInf)
		{
			// Same shape as GetUchiwakeTree, with a different procedure and status group.
			try
			{
                // Runs ReadSokatsuUchiwakeTree and returns its rows as UdtReadUchiwakeTreeRet, the
                // row type shared by all tree reads in this class.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuUchiwakeTree).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prmBukenInf.BUKEN_NO);

                    IEnumerable<UdtReadUchiwakeTreeRet> tmpResult = dba.ExecProcedure<UdtReadUchiwakeTreeRet>();

                    // On a non-NORMAL return the reply is null with
                    // N010_GET_SOKATSU_UCHIWAKE_TREE.SQL_ERROR.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
			}
			catch
			{
                // Exceptions, including a null prmBukenInf, end with the same error code and a
                // null reply.
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
			}
		}

        /// <summary>
        /// 内訳内容ツリーを取得します。（ソネック用）
        /// </summary>
        /// <param name="prmBukenInf">物件情報</param>
        /// <returns>内訳内容ツリー</returns>
        public IEnumerable<UdtReadUchiwakeTreeRet> GetSokatusUchiwakeTree_Welsavik(UdtBukenInf prmBukenInf)
        {
            // Same flow as GetSokatusUchiwakeTree, but against a procedure named by a string.
            try
            {
                // The procedure name is a string literal rather than a type name, so the compiler
                // does not check it; it must match the name the accessor resolves exactly.
                using (DataBaseAccess dba = getDataBaseAccess("ReadSokatsuUchiwakeTree_Welsavik"))
                {
                    // Only BUKEN_NO is sent, as in the other tree reads.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prmBukenInf.BUKEN_NO);

                    IEnumerable<UdtReadUchiwakeTreeRet> tmpResult = dba.ExecProcedure<UdtReadUchiwakeTreeRet>();

                    // Errors are reported with the same N010_GET_SOKATSU_UCHIWAKE_TREE code as
                    // GetSokatusUchiwakeTree, so the status does not show which of the two
                    // procedures failed.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
            }
        }

        /// <summary>
        /// 東部別内訳内容ツリーを取得します。
        /// </summary>
        /// <param name="prm">物件情報</param>
        /// <returns>内訳内容ツリー</returns>
        public IEnumerable<UdtReadUchiwakeTreeRet> GetSokatusTouUchiwakeTree(UdtBukenInf prm)
        {
            // Another tree read sharing the UdtReadUchiwakeTreeRet row type.
            try
            {
                // Runs ReadSokatsuTouUchiwakeTree, looked up by that type's name, with the
                // property number as its only input.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuTouUchiwakeTree).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prm.BUKEN_NO);

                    IEnumerable<UdtReadUchiwakeTreeRet> tmpResult = dba.ExecProcedure<UdtReadUchiwakeTreeRet>();

                    // Shares the N010_GET_SOKATSU_UCHIWAKE_TREE error code with the two tree reads
                    // above.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.SQL_ERROR);
                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtReadUchiwakeTreeRet>>(null);
            }
        }

        /// <summary>
        /// 内訳印字フラグを取得します。
        /// </summary>
        /// <param name="prmBukenInf">物件情報</param>
        /// <returns>内訳印字フラグ</returns>
        public IEnumerable<UdtSokatsuUchiwake> GetSokatsuInjiFlg(UdtBukenInf prmBukenInf)
        {
            // Reads print-flag rows with the single-procedure pattern.
            try
            {
                // Runs ReadUchiwakeInjiFlg and returns UdtSokatsuUchiwake rows, the same type as
                // GetSokatsuUchiwake; which columns are filled depends on this procedure.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadUchiwakeInjiFlg).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prmBukenInf.BUKEN_NO);

                    IEnumerable<UdtSokatsuUchiwake> tmpResult = dba.ExecProcedure<UdtSokatsuUchiwake>();

                    // A non-NORMAL return replies null with N010_GET_UCHIWAKE_INJI_FLG.SQL_ERROR.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_UCHIWAKE_INJI_FLG.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtSokatsuUchiwake>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_GET_UCHIWAKE_INJI_FLG.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_UCHIWAKE_INJI_FLG.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtSokatsuUchiwake>>(null);
            }
        }

        /// <summary>
        /// 総括表（列追加）ツリーを更新します。
        /// </summary>
        /// <param name="ws">総括表</param>
		public void WriteHeiretsuTree(WsSokatsuHyo ws)
		{
            // Sends the column rows and breakdown rows to one procedure call, so both tables are
            // handed over in a single execution.
            try
            {
                // Runs WriteSokatsuHeiretsuTree, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteSokatsuHeiretsuTree).Name))
                {
                    // Both lists from ws become table-valued parameters; a null ws throws here and
                    // is caught as SQL_ERROR.
                    dba.SetParam("UdtSokatsuHeiretsu", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuHeiretsu>(ws.SokatsuHeiretsu));
                    // The breakdown rows use the same UdtSokatsuUchiwake table type that
                    // UpdateSokatsuUchiwake sends on its own.
                    dba.SetParam("UdtSokatsuUchiwake", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuUchiwake>(ws.SokatsuUchiwake));

                    dba.ExecProcedure();

                    // This method uses if/else with no early return; both branches end by calling
                    // returnResponse.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_SOKATSU_HEIRETSU_TREE.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.SUCCESS);

                        // 処理終了
                        this.returnResponse();
                    }
                }
            }
            catch
            {
                // Exceptions are reported with N010_WRITE_SOKATSU_HEIRETSU_TREE.SQL_ERROR, the
                // same code as a failed procedure.
                this.setStatus(ServiceStatusConstant.N010_WRITE_SOKATSU_HEIRETSU_TREE.SQL_ERROR);
                this.returnResponse();
            }
		}

        /// <summary>
        /// 総括表（金額）ツリーを取得します。
        /// </summary>
        /// <param name="prmBukenInf">物件情報</param>
        /// <returns>総括表（金額）ツリー</returns>
        public WsSokatsuHyo GetSokatsuHeiretsuKg(UdtBukenInf prmBukenInf)
        {
            // result is filled across two procedure calls: header rows go into SokatsuHeiretsu and
            // amount rows into SokatsuHeiUchiKg. It is returned only when both calls succeed;
            // every failure path returns null instead.
            var result = new WsSokatsuHyo();

            try
            {
                // The header query runs first in its own accessor, which is disposed before the
                // amount query opens a second one.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuKingakuHeader).Name))
                {
                    // Both procedures in this method take only BUKEN_NO.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prmBukenInf.BUKEN_NO);

                    result.SokatsuHeiretsu = dba.ExecProcedure<UdtSokatsuHeiretsu>();

                    // A failed header read returns at once, so the amount procedure never runs and
                    // the partly filled result is dropped.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<WsSokatsuHyo>(null);
                    }
                }

                // The second accessor runs ReadSokatsuKingaku for the same property number.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuKingaku).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prmBukenInf.BUKEN_NO);

                    result.SokatsuHeiUchiKg = dba.ExecProcedure<UdtSokatsuHeiUchiKg>();

                    // A failure here also discards the header rows already read, and the reply is
                    // null.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<WsSokatsuHyo>(null);
                    }

                    // SUCCESS is set only after both procedures have returned NORMAL.
                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.SUCCESS);

                    // 処理終了
                    return this.returnResponse(result);
                }
            }
            catch
            {
                // Exceptions from either call give the same N010_GET_SOKATSU_HEIRETSU_KG.SQL_ERROR
                // and a null reply.
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.SQL_ERROR);
                return this.returnResponse<WsSokatsuHyo>(null);
            }
        }

        /// <summary>
        /// 総括表（金額）ツリーを取得します。（ソネック用）
        /// </summary>
        /// <param name="sokatsu">総括表</param>
        /// <returns>総括表（金額）ツリー</returns>
        public WsSokatsuHyo GetSokatsuHeiretsuKg_Welsavik(WsSokatsuHyo sokatsu)
        {
            // Takes a whole WsSokatsuHyo rather than UdtBukenInf because the amount procedure
            // needs two settings from it besides the property number.
            var result = new WsSokatsuHyo();

            try
            {
                // Procedure names are string literals here, so neither is checked by the compiler.
                using (DataBaseAccess dba = getDataBaseAccess("ReadSokatsuKingakuHeader_Welsavik"))
                {
                    // The property number is read from sokatsu.BukenInf; a null sokatsu or
                    // BukenInf throws and ends in the catch with SQL_ERROR.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, sokatsu.BukenInf.BUKEN_NO);

                    result.SokatsuHeiretsu = dba.ExecProcedure<UdtSokatsuHeiretsu>();

                    // A failed header read returns null before the amount procedure is run.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<WsSokatsuHyo>(null);
                    }
                }

                using (DataBaseAccess dba = getDataBaseAccess("ReadSokatsuKingaku_Welsavik"))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, sokatsu.BukenInf.BUKEN_NO);
                    // SetsubikojiFlgWelsavik goes as an SQL bit named USE_MASTER and
                    // SetsubikojiMasterNo as an int named MASTER_CATEGORY_NO; only the amount
                    // procedure receives them, the header procedure gets just BUKEN_NO.
                    dba.SetParam("USE_MASTER", SqlDbType.Bit, sokatsu.SetsubikojiFlgWelsavik);
                    dba.SetParam("MASTER_CATEGORY_NO", SqlDbType.Int, sokatsu.SetsubikojiMasterNo);
                    result.SokatsuHeiUchiKg = dba.ExecProcedure<UdtSokatsuHeiUchiKg>();

                    // Errors share the N010_GET_SOKATSU_HEIRETSU_KG codes with
                    // GetSokatsuHeiretsuKg.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<WsSokatsuHyo>(null);
                    }

                    // SUCCESS is set only when both procedures returned NORMAL.
                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.SUCCESS);

                    // 処理終了
                    return this.returnResponse(result);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.SQL_ERROR);
                return this.returnResponse<WsSokatsuHyo>(null);
            }
        }


        /// <summary>
        /// 工事費物件情報テーブルから対象データを取得します。
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>総括物件情報</returns>
        public UdtBukenInf GetBukenSokatsu(int? bukenNo)
        {
            // Reads one property record rather than a list.
            try
            {
                // Runs ReadBukenInf, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadBukenInf).Name))
                {
                    // bukenNo is nullable and is passed through without a check here; how a null
                    // is bound is left to SetParam.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                    IEnumerable<UdtBukenInf> tmpResult = dba.ExecProcedure<UdtBukenInf>();

                    // A non-NORMAL return replies null with N010_GET_BUKEN_SOKATSU.SQL_ERROR.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_BUKEN_SOKATSU.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<UdtBukenInf>(null);
                    }

                    // Only the first row is kept. If the procedure returns no rows, FirstOrDefault
                    // yields null while the status is SUCCESS, so a missing property is told apart
                    // from a read error only by the status.
                    this.setStatus(ServiceStatusConstant.N010_GET_BUKEN_SOKATSU.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult.FirstOrDefault());
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_BUKEN_SOKATSU.SQL_ERROR);
                return this.returnResponse<UdtBukenInf>(null);
            }
        }

        /// <summary>
        /// 総括表（金額）ツリーを更新します。
        /// </summary>
        /// <param name="ws">総括表</param>
		public void WriteSokatsuHeiUchKg(WsSokatsuHyo ws)
		{
            // Writes column headers and their amounts in one procedure call.
            try
            {
                // Runs WriteSokatsuHeiUchiKg, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteSokatsuHeiUchiKg).Name))
                {
                    // BUKEN_NO comes from the first SokatsuHeiretsu row. First throws on an empty
                    // sequence and on a null list, and the catch turns either into
                    // N010_WRITE_HEI_KG.SQL_ERROR, so at least one column row must be sent.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, ws.SokatsuHeiretsu.First().BUKEN_NO);
                    dba.SetParam("UdtSokatsuHeiretsu", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuHeiretsu>(ws.SokatsuHeiretsu));
                    // Amount rows go as a second table parameter of the same call.
                    dba.SetParam("UdtSokatsuHeiUchiKg", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuHeiUchiKg>(ws.SokatsuHeiUchiKg));

                    dba.ExecProcedure();

                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_HEI_KG.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_HEI_KG.SUCCESS);

                        // 処理終了
                        this.returnResponse();
                    }
                }
            }
            catch
            {
                // Exceptions, including the empty-list case above, are reported with the same code
                // as a failed procedure.
                this.setStatus(ServiceStatusConstant.N010_WRITE_HEI_KG.SQL_ERROR);
                this.returnResponse();
            }
		}

        /// <summary>
        /// 東部別一覧表テーブルを更新します。
        /// </summary>
        /// <param name="ws">東部別一覧</param>
        public void WriteSokatsuToList(WsSokatsuHyo ws)
        {
            // Writes the Tou list rows for one property.
            try
            {
                // Runs WriteSokatsuTomeiList, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteSokatsuTomeiList).Name))
                {
                    // BUKEN_NO is taken from the first SokatsuTou row, so an empty or null list
                    // throws and ends in N010_WRITE_TO_LIST.SQL_ERROR.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, ws.SokatsuTou.First().BUKEN_NO);
                    // The full list, including that first row, is also sent as the UdtSokatsuTou
                    // table parameter.
                    dba.SetParam("UdtSokatsuTou", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuTou>(ws.SokatsuTou));

                    dba.ExecProcedure();

                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_TO_LIST.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_TO_LIST.SUCCESS);

                        // 処理終了
                        this.returnResponse();
                    }
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_WRITE_TO_LIST.SQL_ERROR);
                this.returnResponse();
            }
        }

        /// <summary>
        /// 東部別一覧表テーブルから対象データを取得します。
        /// </summary>
        /// <param name="buken">物件情報</param>
        /// <returns>東部別マスタ</returns>
        public IEnumerable<UdtSokatsuTou> GetSokatsuToList(UdtBukenInf buken)
        {
            // Reads the Tou list rows that WriteSokatsuToList stores.
            try
            {
                // Runs ReadSokatsuTomeiList with the property number as its only input.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuTomeiList).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, buken.BUKEN_NO);

                    IEnumerable<UdtSokatsuTou> tmpResult = dba.ExecProcedure<UdtSokatsuTou>();

                    // A non-NORMAL return replies null with N010_READ_TO_LIST.SQL_ERROR.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_READ_TO_LIST.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtSokatsuTou>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_READ_TO_LIST.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_READ_TO_LIST.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtSokatsuTou>>(null);
            }
        }

        /// <summary>
        /// 東部別一覧表内訳テーブルを取得します。
        /// </summary>
        /// <param name="ws">物件情報</param>
        /// <returns>東部別一覧内訳</returns>
		public IEnumerable<UdtSokatsuTouUchiwake> GetSokatsuTouUchiwake(UdtBukenInf ws)
		{
            // The parameter named ws is a UdtBukenInf here, not a WsSokatsuHyo; only its BUKEN_NO
            // is used.
            try
            {
                // Runs ReadSokatsuTouTree and returns UdtSokatsuTouUchiwake rows.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuTouTree).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, ws.BUKEN_NO);

                    IEnumerable<UdtSokatsuTouUchiwake> tmpResult = dba.ExecProcedure<UdtSokatsuTouUchiwake>();

                    // Status codes use the N010_GET_SOAKTSU_TOU_TREE constant as it is spelled.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOAKTSU_TOU_TREE.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtSokatsuTouUchiwake>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_GET_SOAKTSU_TOU_TREE.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_SOAKTSU_TOU_TREE.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtSokatsuTouUchiwake>>(null);
            }
		}

        /// <summary>
        /// 東部別内訳テーブルを更新します。
        /// </summary>
        /// <param name="ws">東部別内訳</param>
        public void UpdateSokatsuTouUchiwake(WsSokatsuHyo ws)
        {
            // Writes the Tou breakdown rows together with a flag from the property record.
            try
            {
                // Runs WriteSokatsuTouArari, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteSokatsuTouArari).Name))
                {
                    // BUKEN_NO comes from ws.BukenInf here, not from the rows.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, ws.BukenInf.BUKEN_NO);
                    // SOKATSU_TOU_NO is taken from the first breakdown row only; an empty or null
                    // SokatsuTouUchiwake throws at First and ends in SQL_ERROR.
                    dba.SetParam("SOKATSU_TOU_NO", SqlDbType.Int, ws.SokatsuTouUchiwake.First().SOKATSU_TOU_NO);
                    dba.SetParam("UdtSokatsuTouUchiwake", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuTouUchiwake>(ws.SokatsuTouUchiwake));
                    // SOKATSU_TOBETSU_ARARI_FLG is nullable; ?? false sends false when it is null,
                    // so an unset flag is treated like an explicit false.
                    dba.SetParam("TOBETSU_ARARI_FLG", SqlDbType.Bit, ws.BukenInf.SOKATSU_TOBETSU_ARARI_FLG ?? false);

                    dba.ExecProcedure();

                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_SOKATSU_TOU_UCHIWAKE.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_SOKATSU_TOU_UCHIWAKE.SUCCESS);

                        // 処理終了
                        this.returnResponse();
                    }
                }
            }
            catch
            {
                // Exceptions are reported with N010_WRITE_SOKATSU_TOU_UCHIWAKE.SQL_ERROR, the same
                // code as a failed procedure.
                this.setStatus(ServiceStatusConstant.N010_WRITE_SOKATSU_TOU_UCHIWAKE.SQL_ERROR);
                this.returnResponse();
            }
        }

        /// <summary>
        /// 東部別内訳テーブルを取得します。
        /// </summary>
        /// <param name="buken">物件情報</param>
        /// <returns>東部別内訳</returns>
		public IEnumerable<UdtSokatsuTouUchiwake> GetSokatsuTouUchiwakeInf(UdtBukenInf buken)
		{
            // Reads the same row type as GetSokatsuTouUchiwake, but from a different procedure.
            try
            {
                // Runs ReadTouUchiwake with the property number as its only input.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadTouUchiwake).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, buken.BUKEN_NO);

                    IEnumerable<UdtSokatsuTouUchiwake> tmpResult = dba.ExecProcedure<UdtSokatsuTouUchiwake>();

                    // A non-NORMAL return replies null with
                    // N010_GET_SOKATSU_TOU_UCHIWAKE.SQL_ERROR.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_TOU_UCHIWAKE.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtSokatsuTouUchiwake>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_TOU_UCHIWAKE.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_TOU_UCHIWAKE.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtSokatsuTouUchiwake>>(null);
            }
		}

        /// <summary>
        /// 東部別内訳テーブルを更新します。
        /// </summary>
        /// <param name="ws">東部別内訳</param>
        public void WriteTouOutPutUchiwake(WsSokatsuHyo ws)
        {
            // Writes Tou breakdown rows with the property number taken from BukenInf.
            try
            {
                // Runs WriteSokatsuTouOutputUchiwake, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteSokatsuTouOutputUchiwake).Name))
                {
                    // Unlike UpdateSokatsuTouUchiwake, nothing here calls First on the rows and no
                    // SOKATSU_TOU_NO or flag is sent; the rows go to the procedure as a table.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, ws.BukenInf.BUKEN_NO);
                    dba.SetParam("UdtSokatsuTouUchiwake", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuTouUchiwake>(ws.SokatsuTouUchiwake));

                    dba.ExecProcedure();

                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_TOU_OUTPUT_SOKATSU.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_TOU_OUTPUT_SOKATSU.SUCCESS);

                        // 処理終了
                        this.returnResponse();
                    }
                }
            }
            catch
            {
                // Exceptions, such as a null BukenInf, end with
                // N010_WRITE_TOU_OUTPUT_SOKATSU.SQL_ERROR.
                this.setStatus(ServiceStatusConstant.N010_WRITE_TOU_OUTPUT_SOKATSU.SQL_ERROR);
                this.returnResponse();
            }
        }

        /// <summary>
        /// 総括表（東部別内訳金額）ツリーを取得します。
        /// </summary>
        /// <param name="ws">物件情報</param>
        /// <returns>総括表（東部別内訳金額）ツリー</returns>
        public WsSokatsuHyo GetSokatsuTouKg(UdtBukenInf ws)
        {
            // Built the same way as in GetSokatsuHeiretsuKg: header rows into SokatsuTou, amount
            // rows into SokatsuTouUchiKg, and returned only when both reads succeed.
            var result = new WsSokatsuHyo();

            try
            {
                // The header procedure runs first and its accessor is disposed before the amount
                // procedure opens another.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuTouKingakuHeader).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, ws.BUKEN_NO);
                    // SOKATSU_TOBETSU_MOTO_TEI_KBN is sent as MOTOTEI_KBN to both procedures, so
                    // the header and amount rows are selected with the same value.
                    dba.SetParam("MOTOTEI_KBN", SqlDbType.Int, ws.SOKATSU_TOBETSU_MOTO_TEI_KBN);

                    result.SokatsuTou = dba.ExecProcedure<UdtSokatsuTou>();

                    // A failed header read returns null without running the amount procedure.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_TOU_KG.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<WsSokatsuHyo>(null);
                    }
                }

                // Runs ReadSokatsuTouKingaku with the same two inputs as the header call.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSokatsuTouKingaku).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, ws.BUKEN_NO);
                    dba.SetParam("MOTOTEI_KBN", SqlDbType.Int, ws.SOKATSU_TOBETSU_MOTO_TEI_KBN);

                    result.SokatsuTouUchiKg = dba.ExecProcedure<UdtSokatsuTouUchiKg>();

                    // A failure here discards the header rows already read.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_TOU_KG.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<WsSokatsuHyo>(null);
                    }

                    // SUCCESS is set only after both procedures returned NORMAL.
                    this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_TOU_KG.SUCCESS);

                    // 処理終了
                    return this.returnResponse(result);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_GET_SOKATSU_TOU_KG.SQL_ERROR);
                return this.returnResponse<WsSokatsuHyo>(null);
            }
        }

        /// <summary>
        /// 総括表（東部別内訳金額）ツリーを更新します。
        /// </summary>
        /// <param name="ws">総括表</param>
        public void WriteSokatsuTouUchKg(WsSokatsuHyo ws)
		{
            // Writes Tou headers and their amounts in one procedure call.
            try
            {
                // Runs WriteSokatsuTouUchiKg, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteSokatsuTouUchiKg).Name))
                {
                    // BUKEN_NO is read from the first SokatsuTou row; an empty or null list throws
                    // here and ends in N010_WRITE_TOU_KG.SQL_ERROR.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, ws.SokatsuTou.First().BUKEN_NO);
                    dba.SetParam("UdtSokatsuTou", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuTou>(ws.SokatsuTou));
                    // The amount rows go as a second table parameter beside the header rows.
                    dba.SetParam("UdtSokatsuTouUchiKg", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSokatsuTouUchiKg>(ws.SokatsuTouUchiKg));

                    dba.ExecProcedure();

                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_TOU_KG.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.N010_WRITE_TOU_KG.SUCCESS);

                        // 処理終了
                        this.returnResponse();
                    }
                }
            }
            catch
            {
                // Exceptions are reported with the same code as a failed procedure.
                this.setStatus(ServiceStatusConstant.N010_WRITE_TOU_KG.SQL_ERROR);
                this.returnResponse();
            }
		}

        /// <summary>
        /// 総括検討表テーブルレコードを削除
        /// </summary>
        /// <param name="prm">工事費物件情報</param>
        public void DeleteSokatsuHyoInit(UdtBukenInf prm)
		{
            // Deletes summary-sheet data for one property through a single procedure.
            try
            {
                // Runs DeleteSokatsuHyo, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(DeleteSokatsuHyo).Name))
                {
                    // Only the property number is passed; which rows are removed is decided
                    // entirely by the procedure.
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prm.BUKEN_NO);

                    dba.ExecProcedure();

                    // A non-NORMAL return records N010_DELETE_SOKATSU_HYO.SQL_ERROR; nothing else
                    // tells the caller whether any rows were removed.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_DELETE_SOKATSU_HYO.SQL_ERROR);

                        // 処理終了
                        this.returnResponse();
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.N010_DELETE_SOKATSU_HYO.SUCCESS);

                        // 処理終了
                        this.returnResponse();
                    }
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_DELETE_SOKATSU_HYO.SQL_ERROR);
                this.returnResponse();
            }
		}


        /// <summary>
        /// 物件別設定明細テーブル取得を取得します。
        /// </summary>
        /// <param name="prm">物件情報</param>
        /// <returns>物件別設定明細</returns>
        public IEnumerable<UdtBukenSeteiDetail> GetBukenSeteiDetail(UdtBukenInf prm)
        {
            // Reads the per-property setting detail rows.
            try
            {
                // Runs ReadBukenSeteiDetailList, looked up by that type's name.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadBukenSeteiDetailList).Name))
                {
                    dba.SetParam("BUKEN_NO", SqlDbType.Int, prm.BUKEN_NO);
                    // No MOTO_TEI_KBN value is supplied, only null; how the procedure treats a
                    // null there is decided on the database side.
                    dba.SetParam("MOTO_TEI_KBN", SqlDbType.Int, null);

                    var tmpResult = dba.ExecProcedure<UdtBukenSeteiDetail>();

                    // On a non-NORMAL return the reply is null with
                    // N010_GET_BUKEN_SETEI_DEATIL.SQL_ERROR, the constant as it is spelled.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.N010_GET_BUKEN_SETEI_DEATIL.SQL_ERROR);

                        // 処理終了
                        return this.returnResponse<IEnumerable<UdtBukenSeteiDetail>>(null);
                    }

                    this.setStatus(ServiceStatusConstant.N010_DELETE_SOKATSU_HYO.SUCCESS);

                    // 処理終了
                    return this.returnResponse(tmpResult);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.N010_DELETE_SOKATSU_HYO.SQL_ERROR);
                return this.returnResponse<IEnumerable<UdtBukenSeteiDetail>>(null);
            }
        }
    }
}
