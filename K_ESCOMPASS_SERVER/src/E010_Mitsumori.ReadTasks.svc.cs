/*
 * Runs single-purpose reads, each filling one property of a web-service data object, for meisai,
 * gyoushabetsu meisai, uchiwake, gyoushabetsu uchiwake, move-check and rounding-kbn data. Two
 * shapes recur. In the first, a task opens a database access object for a named procedure, binds
 * parameters, stores the ExecProcedure result and returns the procedure's ReturnValue. In the
 * second, a task calls a shared read* helper and converts its result with returnValueOf, which
 * gives NORMAL for any non-null list and NG for null. Each task writes only its own property, so
 * tasks aimed at different properties can share one ws, but readMeisaiInfListTask and
 * readGyoushabetsuMeisaiInfListTask both write MeisaiList.
 */
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積[E010]: 並列取得タスク (結果をウェブサービスデータオブジェクトに格納し、ストアドの戻り値を返す)
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region 明細

        /// <summary>
        /// 明細情報取得タスク
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <param name="chushutsuKbn">抽出区分 (省略時 0)</param>
        /// <param name="shikiichi">識別位置 (省略時 null)</param>
        private RETURN_VALUE readMeisaiInfListTask(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn, int? chushutsuKbn = 0, int? shikiichi = null)
        {
            // Binds the same parameters as readList except the target kbn, which this call never
            // sends; omitted optional arguments give extraction kbn 0 and a null SHIKIICHI.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadMeisaiInfList).Name))
            {
                // bukenNo is bound as SqlDbType.Int and the breakdown and meisai numbers as
                // BigInt, matching the int? and long? parameter types.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);
                dba.SetParam("CHUSHUTSU_KBN", SqlDbType.Int, chushutsuKbn);
                dba.SetParam("SHIKIICHI", SqlDbType.Int, shikiichi);

                // The list is stored before ReturnValue is read, so ws.MeisaiList holds the rows
                // even when the status is not NORMAL.
                ws.MeisaiList = dba.ExecProcedure<UdtIOMeisaiInf>();
                // ReturnValue is read inside the using block, before the access object is
                // disposed.
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 明細明細情報取得タスク
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="mototeiKbn">対象元提区分</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readMeisaiDetailListTask(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? mototeiKbn, int? kaisoKbn)
        {
            // Delegates to readMeisaiDetailList and judges success only by whether the result is
            // null, not by a procedure status.
            ws.MeisaiDetailList = readMeisaiDetailList(bukenNo, uchiwakeNo, meisaiNo, mototeiKbn, kaisoKbn);
            return returnValueOf(ws.MeisaiDetailList);
        }

        /// <summary>
        /// 工費明細情報取得タスク
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readKohiDetailListTask(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn)
        {
            // Same delegate-and-null-check shape as readMeisaiDetailListTask, filling
            // ws.KohiDetailList.
            ws.KohiDetailList = readKohiDetailList(bukenNo, uchiwakeNo, meisaiNo, kaisoKbn);
            return returnValueOf(ws.KohiDetailList);
        }

        /// <summary>
        /// 意匠明細情報取得タスク
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readIshikiDetailListTask(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn)
        {
            // Same shape again, filling ws.IshikiDetailList; an empty list still counts as NORMAL.
            ws.IshikiDetailList = readIshikiDetailList(bukenNo, uchiwakeNo, meisaiNo, kaisoKbn);
            return returnValueOf(ws.IshikiDetailList);
        }

        /// <summary>
        /// 明細補足備考情報取得タスク
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">親内訳NO</param>
        /// <param name="meisaiNo">親明細NO</param>
        private RETURN_VALUE readIOMeisaiDALRIVOBikoListTask(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo)
        {
            // uchiwakeNo and meisaiNo are bound under the OYA_ parameter names, and no hierarchy
            // or extraction kbn is sent.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadIOMeisaiDALRIVOBikoList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("OYA_UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("OYA_MEISAI_NO", SqlDbType.BigInt, meisaiNo);
                // MODE is fixed at 0, as in readIOUchiwakeDALRIVOBikoListTask.
                dba.SetParam("MODE", SqlDbType.Int, 0);

                // A null result from ExecProcedure is stored as is; the status comes only from
                // ReturnValue.
                ws.MeisaiDALRIVOBikoList = dba.ExecProcedure<UdtIOMeisaiDALRIVOBiko>();
                return dba.ReturnValue;
            }
        }

        #endregion

        #region 業者別明細

        /// <summary>
        /// 業者別明細情報取得タスク
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <param name="chushutsuKbn">抽出区分</param>
        /// <param name="shikiichi">識別位置 (取得件数)</param>
        private RETURN_VALUE readGyoushabetsuMeisaiInfListTask(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn, int? chushutsuKbn, int? shikiichi)
        {
            // All six arguments are required here. The Excel variant below binds the same
            // parameters to the same procedure, so a call that gives every argument behaves the
            // same through either method.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadGyoushabetsuMeisaiInfList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);
                dba.SetParam("CHUSHUTSU_KBN", SqlDbType.Int, chushutsuKbn);
                dba.SetParam("SHIKIICHI", SqlDbType.Int, shikiichi);

                // Writes ws.MeisaiList, the same property readMeisaiInfListTask fills, so running
                // both on one ws leaves whichever finished last.
                ws.MeisaiList = dba.ExecProcedure<UdtIOMeisaiInf>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 業者別明細情報取得タスク (Excel出力用)
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        /// <param name="chushutsuKbn">抽出区分 (省略時 0)</param>
        /// <param name="shikiichi">識別位置 (省略時 null)</param>
        private RETURN_VALUE readGyoushabetsuMeisaiInfListTaskForExcel(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn, int? chushutsuKbn = 0, int? shikiichi = null)
        {
            // The defaults of extraction kbn 0 and null SHIKIICHI are the only difference from
            // readGyoushabetsuMeisaiInfListTask; for example, ForExcel(ws, 1, 2, null, 1) sends
            // the same values as readGyoushabetsuMeisaiInfListTask(ws, 1, 2, null, 1, 0, null).
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadGyoushabetsuMeisaiInfList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);
                dba.SetParam("CHUSHUTSU_KBN", SqlDbType.Int, chushutsuKbn);
                dba.SetParam("SHIKIICHI", SqlDbType.Int, shikiichi);

                ws.MeisaiList = dba.ExecProcedure<UdtIOMeisaiInf>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 業者別工費明細情報取得タスク
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readGyoushabetsuKohiDetailListTask(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn)
        {
            // Sends only four parameters, with no extraction kbn or threshold, and returns the
            // procedure status instead of a null check.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadGyoushabetsuKohiDetailList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);

                // The rows are stored before the status is read, so a non-NORMAL status can come
                // with data in ws.KohiDetailList.
                ws.KohiDetailList = dba.ExecProcedure<UdtIOKohiDetail>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 業者別意匠明細情報取得タスク
        /// </summary>
        /// <param name="ws">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readGyoushabetsuIshikiDetailListTask(WsMeisaiData ws, int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn)
        {
            // Uses the same four-parameter binding as the gyoushabetsu kohi task and fills
            // ws.IshikiDetailList with UdtIOIshikiDetail rows.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadGyoushabetsuIshikiDetailList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);

                ws.IshikiDetailList = dba.ExecProcedure<UdtIOIshikiDetail>();
                return dba.ReturnValue;
            }
        }

        #endregion

        #region 内訳

        /// <summary>
        /// 内訳情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readUchiwakeInfListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // The uchiwake tasks that delegate pass the helper only the property number, the
            // breakdown number and the hierarchy kbn, with no meisai number.
            ws.UchiwakeList = readUchiwakeInfList(bukenNo, uchiwakeNo, kaisoKbn);
            // NG here means only that the helper returned null; the procedure's own status is not
            // visible at this level.
            return returnValueOf(ws.UchiwakeList);
        }

        /// <summary>
        /// 内訳明細情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readUchiwakeDetailListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Fills ws.UchiwakeDetailList, with success judged by the null check alone.
            ws.UchiwakeDetailList = readUchiwakeDetailList(bukenNo, uchiwakeNo, kaisoKbn);
            return returnValueOf(ws.UchiwakeDetailList);
        }

        /// <summary>
        /// 内訳摘要情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readUchiwakeTekiyoListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Fills ws.UchiwakeTekiyoList the same way; an empty list is NORMAL.
            ws.UchiwakeTekiyoList = readUchiwakeTekiyoList(bukenNo, uchiwakeNo, kaisoKbn);
            return returnValueOf(ws.UchiwakeTekiyoList);
        }

        /// <summary>
        /// 内訳経費情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readUchiwakeKeihiListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Fills ws.UchiwakeKeihiList through its helper, using the same null-check status.
            ws.UchiwakeKeihiList = readUchiwakeKeihiList(bukenNo, uchiwakeNo, kaisoKbn);
            return returnValueOf(ws.UchiwakeKeihiList);
        }

        /// <summary>
        /// 内訳労務情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readUchiwakeRomuListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Fills ws.UchiwakeRomuList through its helper, using the same null-check status.
            ws.UchiwakeRomuList = readUchiwakeRomuList(bukenNo, uchiwakeNo, kaisoKbn);
            return returnValueOf(ws.UchiwakeRomuList);
        }

        /// <summary>
        /// 内訳補足備考情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">親内訳NO</param>
        private RETURN_VALUE readIOUchiwakeDALRIVOBikoListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo)
        {
            // This parent-keyed read binds only the property number and the parent breakdown
            // number, plus MODE fixed at 0.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadIOUchiwakeDALRIVOBikoList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("OYA_UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("MODE", SqlDbType.Int, 0);

                // The status returned is the procedure's ReturnValue, read after the rows are
                // stored.
                ws.UchiwakeDALRIVOBikoList = dba.ExecProcedure<UdtIOUchiwakeDALRIVOBiko>();
                return dba.ReturnValue;
            }
        }

        #endregion

        #region 業者別内訳

        /// <summary>
        /// 業者別内訳情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readGyoushabetsuUchiwakeInfListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Returns NORMAL or NG from a null check. readGyoushabetsuUchiwakeInfListTaskForExcel
            // runs the procedure itself and returns its ReturnValue, so the two report status from
            // different sources.
            ws.UchiwakeList = readGyoushabetsuUchiwakeInfList(bukenNo, uchiwakeNo, kaisoKbn);
            return returnValueOf(ws.UchiwakeList);
        }

        /// <summary>
        /// 業者別内訳情報取得タスク (Excel出力用)
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readGyoushabetsuUchiwakeInfListTaskForExcel(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Calls the gyoushabetsu uchiwake procedure directly with the three values the
            // helper-based task receives, and stores the UdtIOUchiwakeInf rows in ws.UchiwakeList.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadGyoushabetsuUchiwakeInfList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);

                ws.UchiwakeList = dba.ExecProcedure<UdtIOUchiwakeInf>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 業者別内訳明細情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readGyoushabetsuUchiwakeDetailListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Delegates like readGyoushabetsuUchiwakeInfListTask; only a null result gives NG.
            ws.UchiwakeDetailList = readGyoushabetsuUchiwakeDetailList(bukenNo, uchiwakeNo, kaisoKbn);
            return returnValueOf(ws.UchiwakeDetailList);
        }

        /// <summary>
        /// 業者別内訳摘要情報取得タスク
        /// </summary>
        /// <param name="ws">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readGyoushabetsuUchiwakeTekiyoListTask(WsUchiwakeData ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Binds the procedure directly instead of going through a helper, so the returned
            // status is the procedure's own.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadGyoushabetsuUchiwakeTekiyoList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);

                // Rows are stored in ws.UchiwakeTekiyoList before the status is taken.
                ws.UchiwakeTekiyoList = dba.ExecProcedure<UdtIOUchiwakeTekiyo>();
                return dba.ReturnValue;
            }
        }

        #endregion

        #region 内訳移動チェック

        /// <summary>
        /// 内訳移動チェック用 内訳情報取得
        /// </summary>
        /// <param name="ws">内訳移動可否判定結果</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readUchiwakeInfListForCheck(WsCanMoveUchiwakeRet ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Fills the move-check result object instead of WsUchiwakeData, binding only the
            // property number, breakdown number and hierarchy kbn.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadUchiwakeInfList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);

                // The rows land in ws.UchiwakeInfList whatever ReturnValue turns out to be.
                ws.UchiwakeInfList = dba.ExecProcedure<UdtIOUchiwakeInf>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 内訳移動チェック用 内訳明細情報取得
        /// </summary>
        /// <param name="ws">内訳移動可否判定結果</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="kaisoKbn">階層区分</param>
        private RETURN_VALUE readUchiwakeDetailListForCheck(WsCanMoveUchiwakeRet ws, int? bukenNo, long? uchiwakeNo, int? kaisoKbn)
        {
            // Same three-parameter binding as readUchiwakeInfListForCheck against the uchiwake
            // detail procedure; the two fill separate properties of one WsCanMoveUchiwakeRet.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadUchiwakeDetailList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);

                ws.UchiwakeDetailList = dba.ExecProcedure<UdtIOUchiwakeDetail>();
                return dba.ReturnValue;
            }
        }

        #endregion

        #region 端数区分

        /// <summary>
        /// 物件端数区分取得タスク
        /// </summary>
        /// <param name="ws">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readHasuKbnListTask(WsBukenInitializeInf ws, int? bukenNo)
        {
            // Only the property number is sent; the rounding-kbn rows are stored in
            // ws.HasuKbnList.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadBukenHasuKbnList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // Stored before the status is read, as in the other direct tasks.
                ws.HasuKbnList = dba.ExecProcedure<UdtMstHasuKbn>();
                return dba.ReturnValue;
            }
        }

        #endregion

        /// <summary>
        /// The return value of a reader that answers null when its procedure fails
        /// </summary>
        private static RETURN_VALUE returnValueOf(object list)
        {
            // Only nullness counts here: an empty array is non-null and gives NORMAL, while null
            // gives NG.
            return list != null ? RETURN_VALUE.NORMAL : RETURN_VALUE.NG;
        }
    }
}
