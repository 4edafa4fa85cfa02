/*
 * Runs the Ishikimono automatic calculation, its duplicate search and a code check as stored
 * procedures. CalcIshikimonoJido and CalcIshikimonoJido2 read the same WsIshikimonoJidoPrm and
 * bind the same parameter set. They differ only in the procedure type they name, the status
 * constants they set and the row type they read back: UdtIshikiInsertRow for the first,
 * UdtIshikiDuplicateRow for the second. CheckCode instead sends a BUKEN_NO, an UCHIWAKE_NO and the
 * UchiwakeHani range. Each method starts from an empty list, replaces it with the procedure's
 * rows, sets a status from the return value and returns the rows through returnResponse.
 */
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Data;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    // メモ: サービス名を変更する場合、コード、svc および config ファイルで、クラス名 "E020_Ishikimono" を忘れずに変更してください。
    public class E020_Ishikimono : Base.KServiceBase, IE020_Ishikimono
    {

        /// <summary>
        /// 意匠物自動計算処理
        /// </summary>
        /// <param name="prm">意匠物自動計算パラメータ</param>
        /// <returns>行追加結果</returns>
        public IEnumerable<UdtIshikiInsertRow> CalcIshikimonoJido(WsIshikimonoJidoPrm prm)
        {
            // The empty list is overwritten by the ExecProcedure result below, so the caller gets
            // whatever rows the procedure returns, including none.
            IEnumerable<UdtIshikiInsertRow> result = new List<UdtIshikiInsertRow>();

            // The DataBaseAccess is opened for the procedure named by the WriteIshikimonoKeisan
            // type and is disposed when the block ends.
            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(WriteIshikimonoKeisan).Name, "CalcIshikimonoJido"))
            {
                // 設定パラメータ
                IEnumerable<UdtIshikimonoSettingPrm> settingPrm = new UdtIshikimonoSettingPrm[] { prm.SettingPrm };
                // SettingPrm is a single object, so it is wrapped in a one-element array above.
                // That lets List2DataTable turn it into a one-row table for the structured
                // parameter.
                dataBase.SetParam("UdtIshikimonoSettingPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(settingPrm));

                // 内訳範囲
                dataBase.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.UchiwakeHani));
                // 材料入力区分
                dataBase.SetParam("UdtMotoTeiKbnPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.MotoTeiKbn));
                // 行挿入区分
                dataBase.SetParam("ROW_INSERT_KBN", SqlDbType.Int, prm.RowInsertKbn);
                // 改行上書区分
                dataBase.SetParam("UdtReadIsshikiUwagakiListRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.RowUwagakiKbn));
                // 行挿入区分
                dataBase.SetParam("ROW_INSERT_KBN", SqlDbType.Int, prm.RowInsertKbn);
                // コードチェック区分
                dataBase.SetParam("CODECHECK_KBN", SqlDbType.Int, prm.CodeCheckKbn);

                // The status set below depends only on the return value, not on how many rows came
                // back.
                result = dataBase.ExecProcedure<UdtIshikiInsertRow>();

                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // A NORMAL return value gives SEIJO, and every other value falls to EXCEPTION.
                    this.setStatus(ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO.SEIJO);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO.EXCEPTION);
                }
            }

            // This runs after the using block, so the database access object is disposed by then.
            return this.returnResponse(result);
        }

        /// <summary>
        /// 意匠物自動計算処理処理その２
        /// </summary>
        /// <param name="prm">意匠物自動計算パラメータ</param>
        /// <returns>重複検索戻り値</returns>
        public IEnumerable<UdtIshikiDuplicateRow> CalcIshikimonoJido2(WsIshikimonoJidoPrm prm)
        {
            IEnumerable<UdtIshikiDuplicateRow> result = new List<UdtIshikiDuplicateRow>();

            // The same parameter binding as CalcIshikimonoJido follows, but the procedure named by
            // ReadIshikiDuplicateRow is called and its rows are read as UdtIshikiDuplicateRow.
            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(ReadIshikiDuplicateRow).Name, "CalcIshikimonoJido2"))
            {
                // 設定パラメータ
                IEnumerable<UdtIshikimonoSettingPrm> settingPrm = new UdtIshikimonoSettingPrm[] { prm.SettingPrm };
                dataBase.SetParam("UdtIshikimonoSettingPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(settingPrm));

                // 内訳範囲
                dataBase.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.UchiwakeHani));
                // 材料入力区分
                dataBase.SetParam("UdtMotoTeiKbnPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.MotoTeiKbn));
                // 行挿入区分
                dataBase.SetParam("ROW_INSERT_KBN", SqlDbType.Int, prm.RowInsertKbn);
                // 改行上書区分
                dataBase.SetParam("UdtReadIsshikiUwagakiListRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.RowUwagakiKbn));
                // 行挿入区分
                dataBase.SetParam("ROW_INSERT_KBN", SqlDbType.Int, prm.RowInsertKbn);
                // コードチェック区分
                dataBase.SetParam("CODECHECK_KBN", SqlDbType.Int, prm.CodeCheckKbn);

                // The row type here matches the one CheckCode uses, so both methods hand back the
                // same shape of result.
                result = dataBase.ExecProcedure<UdtIshikiDuplicateRow>();

                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO2.SEIJO);
                }
                else
                {
                    // Rows already read are still returned when this EXCEPTION status is set.
                    this.setStatus(ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO2.EXCEPTION);
                }
            }

            return this.returnResponse(result);
        }

        /// <summary>
        /// コードチェック処理
        /// </summary>
        /// <param name="prm">コードチェックパラメータ（内訳情報・内訳範囲）</param>
        /// <returns>コードチェック結果</returns>
        public IEnumerable<UdtIshikiDuplicateRow> CheckCode(WsCheckCodePrm prm)
        {
            IEnumerable<UdtIshikiDuplicateRow> result = new List<UdtIshikiDuplicateRow>();
            // Unlike the two calculation methods, only the breakdown identifiers and the range are
            // sent here.
            using (DataBaseAccess dataBase = this.getDataBaseAccess(typeof(CheckCode).Name, "CheckCode"))
            {
                // prm.uchiwakeInf is dereferenced directly, so it must be set. BUKEN_NO is bound
                // as Int and UCHIWAKE_NO as BigInt.
                dataBase.SetParam("BUKEN_NO", SqlDbType.Int, prm.uchiwakeInf.BUKEN_NO);
                dataBase.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, prm.uchiwakeInf.UCHIWAKE_NO);
                // The range goes in as a table-valued parameter built from the UchiwakeHani list.
                dataBase.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.UchiwakeHani));
                result = dataBase.ExecProcedure<UdtIshikiDuplicateRow>();
                // 処理ステータスをセット
                if (dataBase.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    this.setStatus(ServiceStatusConstant.E020_CHECK_CODE.SEIJO);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.E020_CHECK_CODE.EXCEPTION);

                }
            }

            // The caller receives the rows together with the status set above.
            return this.returnResponse(result);
        }
    }
}
