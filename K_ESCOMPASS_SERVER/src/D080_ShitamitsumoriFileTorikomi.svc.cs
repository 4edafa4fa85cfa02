/*
 * Serves the 下見積 (shitamitsumori) import: one method writes the imported data, and three read
 * lookups that the import uses. Each method runs the same steps on its own database access object.
 * It opens the object for the procedure whose name is the name of a Procedure constant type, binds
 * the parameters, calls ExecProcedure, and compares ReturnValue with
 * ProcedureCommon.GETE_SIZE_NORMAL to pick a success or failure status. It then hands the result
 * to returnResponse. Collections are converted with List2DataTable and sent as Structured, that is
 * table-valued, parameters. The class has no fields, so the methods share no state of their own.
 */
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Utility.SqlServer;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace K_ESCOMPASS_SERVER
{
    public class D080_ShitamitsumoriFileTorikomi : KServiceBase , ID080_ShitamitsumoriFileTorikomi
    {
        /// <summary>
        /// フロントから受け取った下見積データをDBに登録
        /// </summary>
        /// <param name="ShitaMitumoriFileInputInf"></param>
        /// <returns></returns>
        public UdtShitamitsumoriFileTorikomiRet SetShitamitsumori(WsShitaMitumoriFileInputInf ShitaMitumoriFileInputInf)
        {           
            // The procedure is chosen by the type name of the WriteShitamitsumoriTorikomi constant
            // class, so renaming that class changes the name passed here. The using block disposes
            // the access object on both return paths.
            using (var dbAccess = getDataBaseAccess(typeof(Procedure.WriteShitamitsumoriTorikomi).Name))
            {
                // The front end's gyoshaKbn is bound to the shared MOTO_TEI_KBN parameter, not to
                // a parameter named after gyoshaKbn.
                dbAccess.SetParam(ProcedureCommon.PARA_MOTO_TEI_KBN, System.Data.SqlDbType.Int, ShitaMitumoriFileInputInf.gyoshaKbn);
                // Each list here is turned into a DataTable and sent as a table-valued parameter,
                // so its columns must match the user-defined table type the procedure declares.
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_UdtShitamitsumoriGyoshaInf, System.Data.SqlDbType.Structured, ShitaMitumoriFileInputInf.shitaMitsumoriGyoshaInf.List2DataTable());                
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_UdtIOShitaMitsumori, System.Data.SqlDbType.Structured, ShitaMitumoriFileInputInf.ioShitaMitsumori.List2DataTable());
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_MODE_KBN, System.Data.SqlDbType.Int, ShitaMitumoriFileInputInf.modeKbn);
                // The three row-colour values are passed through as integers unchanged, and this
                // method does not check them.
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_GYOSHA_ADD_ROW_COLOR, System.Data.SqlDbType.Int, ShitaMitumoriFileInputInf.gyoshaAddRowColor);
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_HOUTEI_FUKURIHI_ROW_COLOR, System.Data.SqlDbType.Int, ShitaMitumoriFileInputInf.houteiFukurihiRowColor);
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_KEIHI_KANREN_ROW_COLOR, System.Data.SqlDbType.Int, ShitaMitumoriFileInputInf.keihiKanrenRowColor);

                // The two flags in this group go out as SQL bit values, and the other scalar
                // settings go out as ints.
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_TORIKOMI_FILE_BETSU_BUKEN_FLG, System.Data.SqlDbType.Bit, ShitaMitumoriFileInputInf.torikomiFileBetsubukenFlg);
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_HIKAKU_MOTOTEI_KBN, System.Data.SqlDbType.Int, ShitaMitumoriFileInputInf.hikakuMototeiKbn);
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_KAMOKUBETSU_FLG, System.Data.SqlDbType.Bit, ShitaMitumoriFileInputInf.kamokubetsuFlg);
                dbAccess.SetParam(Procedure.WriteShitamitsumoriTorikomi.PARA_UdtIOKamokubetsuShitaMitsumori, System.Data.SqlDbType.Structured, ShitaMitumoriFileInputInf.ioKamokubetsuShitaMitsumori.List2DataTable());
                // This parameter is named by a string literal rather than a constant, so its
                // spelling has to be kept in step with the procedure's parameter name by hand.
                dbAccess.SetParam("UdtKamokubetsuShitamitsumoriGyoshaInf", System.Data.SqlDbType.Structured, ShitaMitumoriFileInputInf.kamokubetsuShitaMitsumoriGyoshaInf.List2DataTable());


                // The procedure runs only after all twelve parameters are bound, and its rows are
                // read as UdtShitamitsumoriFileTorikomiRet.
                var ioUdtShitamitsumoriFileTorikomiRet = dbAccess.ExecProcedure<UdtShitamitsumoriFileTorikomiRet>();

                //処理結果取得
                if (dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    setStatus(ServiceStatusConstant.D080_WRITE_SHITA_MITSUMORI_TORIKOMI.GETE_SIZE_NORMAL);
                    // Only the first result row is sent back, or null when the procedure returns
                    // no rows.
                    return returnResponse(ioUdtShitamitsumoriFileTorikomiRet.FirstOrDefault());
                }
                else
                {
                    // On any return code other than GETE_SIZE_NORMAL, the rows that were read are
                    // dropped and null goes back, so callers must handle a null result.
                    setStatus(ServiceStatusConstant.D080_WRITE_SHITA_MITSUMORI_TORIKOMI.FAILED);
                    return returnResponse((UdtShitamitsumoriFileTorikomiRet)null);
                }
            }
        }

        /// <summary>
        /// 下見積ファイルの内訳NOから、下見積統合時に必要な業者区分、下見積単価情報を取得
        /// </summary>
        /// <param name="shitamitsumoriGyoshaInf"></param>
        /// <returns></returns>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> GetAkiGyoshaKbnTable(IEnumerable<UdtShitamitsumoriGyoshaInf> shitamitsumoriGyoshaInf)
        {
            // Starts as null and is always assigned by ExecProcedure before the return after the
            // using block is reached.
            IEnumerable<UdtShitamitsumoriGyoshaInf> ioUdtShitamitsumoriGyoshaInf = null;

            using (var dbAccess = getDataBaseAccess(typeof(Procedure.ReadShitamitsumoriTorokuInf).Name))
            {
                // The caller's rows go in as one table-valued parameter, and the result is read
                // back as the same row type, UdtShitamitsumoriGyoshaInf.
                dbAccess.SetParam(Procedure.ReadShitamitsumoriTorokuInf.PARA_UdtShitamitsumoriGyoshaInf, System.Data.SqlDbType.Structured, shitamitsumoriGyoshaInf.List2DataTable());

                ioUdtShitamitsumoriGyoshaInf = dbAccess.ExecProcedure<UdtShitamitsumoriGyoshaInf>();

                //処理結果取得
                if (dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    //取得件数0件もありうるので、ステータスは正常扱い
                    setStatus(ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF.GETE_SIZE_NORMAL);
                }
                else
                {
                    // Unlike SetShitamitsumori, the failure path still passes on whatever
                    // ExecProcedure returned rather than null, so only the status marks the
                    // failure.
                    setStatus(ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF.FAILED);
                }
            }

            // returnResponse is called after the using block, once the access object has been
            // disposed.
            return returnResponse(ioUdtShitamitsumoriGyoshaInf);
        }

        /// <summary>
        /// 科目別建築数量用
        /// </summary>
        /// <param name="shitamitsumoriGyoshaInf"></param>
        /// <returns></returns>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> GetKamokubetsuAkiGyoshaKbnTable(IEnumerable<UdtIOKamokubetsuShitaMitsumori> shitamitsumoriGyoshaInf)
        {
            IEnumerable<UdtShitamitsumoriGyoshaInf> ioUdtShitamitsumoriGyoshaInf = null;

            using (var dbAccess = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuShitamitsumoriTorokuInf).Name))
            {
                // Takes UdtIOKamokubetsuShitaMitsumori rows but returns UdtShitamitsumoriGyoshaInf
                // rows, the same result type as GetAkiGyoshaKbnTable.
                dbAccess.SetParam(Procedure.ReadKamokubetsuShitamitsumoriTorokuInf.PARA_UdtIOKamokubetsuShitaMitsumori, System.Data.SqlDbType.Structured, shitamitsumoriGyoshaInf.List2DataTable());

                ioUdtShitamitsumoriGyoshaInf = dbAccess.ExecProcedure<UdtShitamitsumoriGyoshaInf>();

                //処理結果取得
                if (dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    //取得件数0件もありうるので、ステータスは正常扱い
                    setStatus(ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF.GETE_SIZE_NORMAL);
                }
                else
                {
                    // The status codes come from the same D080_READ_SHITA_MITSUMORI_TOROKU_INF
                    // group that GetAkiGyoshaKbnTable uses.
                    setStatus(ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF.FAILED);
                }
            }

            return returnResponse(ioUdtShitamitsumoriGyoshaInf);
        }

        /// <summary>
        /// 取込先データの内訳NO、下見積内訳名が取り込んだエクセルファイルの情報と一致するか確認します
        /// </summary>
        /// <param name="torikomiUchiwakeInf"></param>
        /// <returns></returns>
        public IEnumerable<UdtTorikomiUchiwakeInf> ReadUchiwakeNoShitamiUchiwakeNmCheck(IEnumerable<UdtTorikomiUchiwakeInf> torikomiUchiwakeInf)
        {
            // 取込先データの内訳NO、下見積内訳名が取り込んだエクセルファイルの情報と一致するか確認SQL
            using (var dbAccess = getDataBaseAccess(typeof(Procedure.ReadUchiwakeNoShitamiUchiwakeNmCheck).Name))
            {
                dbAccess.SetParam(Procedure.ReadUchiwakeNoShitamiUchiwakeNmCheck.PARA_UdtTorikomiUchiwakeInf, System.Data.SqlDbType.Structured, torikomiUchiwakeInf.List2DataTable());

                // The rows the check procedure returns are passed on as they are, and this method
                // makes no match decision itself.
                IEnumerable<UdtTorikomiUchiwakeInf> ioUdtTorikomiUchiwakeInf = dbAccess.ExecProcedure<UdtTorikomiUchiwakeInf>();

                //処理結果取得
                if (dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    //取得件数0件もありうるので、ステータスは正常扱い
                    setStatus(ServiceStatusConstant.D080_READ_TORIKOMISAKI_UCHIWAKE_NO.GETE_SIZE_NORMAL);
                }
                else
                {
                    setStatus(ServiceStatusConstant.D080_READ_TORIKOMISAKI_UCHIWAKE_NO.FAILED);
                }
                // Here returnResponse runs inside the using block, before the access object is
                // disposed, on both the normal and failure paths.
                return returnResponse(ioUdtTorikomiUchiwakeInf);
            }
        }
    }
}
