/*
 * Exposes six service operations, each of which opens a database access object named after one
 * stored-procedure constant type, binds parameters, runs the procedure and then sets a success or
 * error status from its return value. The result, if any, is handed to returnResponse. The service
 * behaviour creates a new instance for each call. The list and register operations start from an
 * empty list and keep the procedure's rows only on a normal return. The CSV and Excel output
 * operations keep whatever rows the procedure returned, whatever its return value. Register and
 * delete wrap their single argument in a one-element array so it can be sent as a structured table
 * parameter.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// <概　　要>Excelデータ作成</概　　要>
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class H040_ExcelFileTeikyo : K_ESCOMPASS_SERVER.Base.KServiceBase, IH040_ExcelFileTeikyo
    {
        /// <summary>
        /// モック作成Excel一覧取得処理
        /// </summary>
        /// <param name="mitsumorishoFlg">見積書フラグ</param>
        /// <returns>IEnumerable<UdtExcelTeikyo></returns>
        public IEnumerable<UdtExcelTeikyo> GetExcelTeikyoList(bool mitsumorishoFlg)
        {
            // Starting from an empty list means an abnormal return value gives the caller an empty
            // sequence rather than null.
            IEnumerable<UdtExcelTeikyo> retTyoubou = new List<UdtExcelTeikyo>();

            // Only the simple name of the procedure constant type is passed, so renaming that type
            // changes the name handed to getDataBaseAccess.
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadExcelTeikyoList).Name))
            {
                // パラメータ設定
                db.SetParam("MITSUMORISHO_FLG", SqlDbType.Bit, mitsumorishoFlg);

                var response = db.ExecProcedure<UdtExcelTeikyo>();


                // ReturnValue is read after execution, so this check must stay after
                // ExecProcedure.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // The procedure's rows replace the empty list only on this normal path.
                    retTyoubou = response;
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.SUCCESS);
                }
                else
                {
                    // On error the empty list from the start of the method is returned together
                    // with the ERROR status.
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.ERROR);
                }

                // 戻りはIEnumerable<UdtExcelTeikyo>
                return returnResponse(retTyoubou);
            }
        }

        /// <summary>
        /// モック作成Excel登録処理
        /// </summary>
        /// <param name="excelTeikyo">提供データパラメータ</param>
        /// <returns>IEnumerable<UdtExcelSeteiNoRet></returns>
        public IEnumerable<UdtExcelSeteiNoRet> WriteExcelTeikyo(UdtExcelTeikyo excelTeikyo)
        {
            IEnumerable<UdtExcelSeteiNoRet> retTyoubou = new List<UdtExcelSeteiNoRet>();

            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteExcelTeikyo).Name))
            {

                // A one-element array lets List2DataTable build a table with exactly one row for
                // the structured parameter.
                IEnumerable<UdtExcelTeikyo> udt = new[] { excelTeikyo };

                // パラメータ設定
                db.SetParam("UdtExcelTeikyo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtExcelTeikyo>(udt));

                // The parameter name must match the table-valued parameter the procedure declares.
                var response = db.ExecProcedure<UdtExcelSeteiNoRet>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Rows are kept only when the return value is NORMAL, so a failed registration
                    // returns an empty sequence.
                    retTyoubou = response;
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.SUCCESS);
                }
                else
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.ERROR);
                }

                // 戻りはIEnumerable<UdtExcelSeteiNoRet>
                return returnResponse(retTyoubou);
            }
        }

        /// <summary>
        /// モック作成Excel削除処理(検討書)
        /// </summary>
        /// <param name="excelTeikyoNo">提供データ番号</param>
        public void DeleteExcelTeikyo(UdtKeyNoPrm excelTeikyoNo)
        {
            // Uses the same two-step pattern as registration: a one-row table is built from the
            // key argument, then the procedure runs with no rows read back.
            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.DeleteExcelTeikyo).Name))
            {
                 IEnumerable<UdtKeyNoPrm> udt = new[] { excelTeikyoNo };

                // パラメータ設定
                db.SetParam("UdtKeyNoPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKeyNoPrm>(udt));

                // ExecProcedure is called without a type argument, so no result rows are read.
                db.ExecProcedure();

                // レスポンス作成
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.SUCCESS);
                }
                else
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.ERROR);
                }
            }

            // returnResponse is called after the using block, so the database access is already
            // disposed, and it takes no argument because the method returns nothing.
            returnResponse();
        }

        /// <summary>
        /// Solvirix 見積書 CSV情報出力処理
        /// </summary>
        /// <param name="buken_no">物件番号</param>
        /// <returns>出力CSV情報</returns>
        public IEnumerable<UdtReadMeisaiSolvirixCsv> OutSolvirixCsv(int? buken_no)
        {
            // Unlike the list operations, this starts as null, and it is overwritten by the
            // procedure's result before the status check.
            IEnumerable<UdtReadMeisaiSolvirixCsv> retTyoubou = null;

            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMeisaiSolvirixCsv).Name))
            {
                // A null buken_no is passed through to the Int parameter unchanged.
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_no);

                // The rows are assigned before the return value is checked, so the caller receives
                // them even when ERROR is set.
                retTyoubou = db.ExecProcedure<UdtReadMeisaiSolvirixCsv>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // This status comes from the H130 group, unlike the H040 group used by the
                    // other operations here.
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H130_SOLVIRIX_CSV_OUT.SUCCESS);
                }
                else
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H130_SOLVIRIX_CSV_OUT.ERROR);
                }

                return returnResponse(retTyoubou);
            }
        }

        /// <summary>
        /// 原価情報 Brinetro ver 出力処理
        /// </summary>
        /// <param name="wsOutGenkaPrmBrinetro">パラメータ</param>
        /// <returns>戻りデータ</returns>
        public IEnumerable<UdtReadMeisaiBrinetro> OutGenka_Brinetro(
            WsOutGenkaPrmBrinetro wsOutGenkaPrmBrinetro)
        {
            IEnumerable<UdtReadMeisaiBrinetro> retTyoubou = null;

            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMeisaiBrinetro).Name))
            {
                // A null wsOutGenkaPrmBrinetro throws NullReferenceException here, before the
                // procedure runs.
                db.SetParam("BUKEN_NO", SqlDbType.Int, wsOutGenkaPrmBrinetro.BukenNo);
                // MotoTeiKbn is the second of the two Int parameters this procedure receives.
                db.SetParam("MOTO_TEI_KBN", SqlDbType.Int, wsOutGenkaPrmBrinetro.MotoTeiKbn);

                // As in OutSolvirixCsv, the rows are kept regardless of the return value checked
                // below.
                retTyoubou = db.ExecProcedure<UdtReadMeisaiBrinetro>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_GENKA_OUTPUT.SUCCESS);
                }
                else
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_GENKA_OUTPUT.ERROR);
                }

                return returnResponse(retTyoubou);
            }
        }

        /// <summary>
        /// Synomex 見積書Excel情報出力
        /// </summary>
        /// <param name="buken_no">物件番号</param>
        /// <returns>出力Excel情報</returns>
        public IEnumerable<UdtReadMeisaiSynomexExcel> OutSynomexExcel(int? buken_no)
        {
            IEnumerable<UdtReadMeisaiSynomexExcel> retTyoubou = null;

            using (var db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMeisaiSynomexExcel).Name))
            {
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_no);

                // The result is returned as-is on both paths; only the status differs between
                // NORMAL and other return values.
                retTyoubou = db.ExecProcedure<UdtReadMeisaiSynomexExcel>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_OUTEXCEL_SYNOMEX.SUCCESS);
                }
                else
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_OUTEXCEL_SYNOMEX.ERROR);
                }

                return returnResponse(retTyoubou);
            }
        }
    }
}
