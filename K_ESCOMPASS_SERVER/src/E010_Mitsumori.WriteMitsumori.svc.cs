/*
 * Reads and writes one estimate's breakdowns and lines by calling stored procedures. Each
 * procedure is named by the Name of a nested type under Procedure. The read helpers set their
 * parameters, run the procedure and return its rows only when ReturnValue is NORMAL, else null, so
 * a caller can tell a database error from an empty result. setAllUchiwakeData and setAllMeisaiData
 * fill the lists of a WsWriteMitsumoriPrm, and setMoveData rewrites moved rows in one.
 * writeMitsumori sends all of that object's lists as table parameters in a single call. The
 * initial-value helpers share one generic runner, which passes the conditions as a table named
 * after their row type.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積[E010]: 共通の定数、取得・書込・初期化処理
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region 定数

        /// <summary>20バイト (20桁変換の1行)</summary>
        private const int BYTE_SIZE_20 = 20;

        /// <summary>32バイト (32桁変換の1行)</summary>
        private const int BYTE_SIZE_32 = 32;

        /// <summary>40バイト (20桁変換の2行分)</summary>
        private const int BYTE_SIZE_40 = 40;

        /// <summary>バイト数を数える文字コード</summary>
        private const string ENCODING_SHIFT_JIS = "shift_jis";

        /// <summary>明細番号のパラメータ名 (書込結果の内訳・明細区分 UCHI_MEI の明細の値でもある)</summary>
        private const string KEY_MEISAI_NO = "MEISAI_NO";

        #endregion

        #region 取得

        /// <summary>
        /// グループ化シミュレーション(画面)を取得します。
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <returns>グループ化シミュレーション、DBエラーの場合 null</returns>
        private IEnumerable<UdtGroupSimulation> readGroupSimulationGamen(int? bukenNo, long? uchiwakeNo)
        {
            // The procedure name is the Name of the nested type, so the type must be named exactly
            // as the stored procedure.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadGroupSimulationGamen).Name))
            {
                // MODE is always 0 here and MEISAI_NO is always sent as null, so only the property
                // and breakdown numbers carry values.
                dba.SetParam("MODE", SqlDbType.Int, 0);
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                // The KEY_MEISAI_NO constant is used here as the parameter name.
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, null);

                var ret = dba.ExecProcedure<UdtGroupSimulation>();
                // A non-NORMAL return value gives null, not the rows read, so the caller can tell
                // a failure from an empty list.
                return dba.ReturnValue == RETURN_VALUE.NORMAL ? ret : null;
            }
        }

        /// <summary>
        /// 内訳に登録された下見積業者を取得します。
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <returns>下見積業者情報、DBエラーの場合 null</returns>
        private IEnumerable<UdtShitamitsumoriGyoshaInf> readShitamitsumoriTorokuInf(int? bukenNo, long? uchiwakeNo)
        {
            using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadShitamitsumoriTorokuInf).Name))
            {
                // The procedure takes its key as a one-row table of its own row type.
                var key = new List<UdtShitamitsumoriGyoshaInf> { new UdtShitamitsumoriGyoshaInf { BUKEN_NO = bukenNo, UCHIWAKE_NO = uchiwakeNo } };
                // List2DataTable turns the one-row key list into the DataTable that a Structured
                // parameter takes.
                dba.SetParam(Procedure.ReadShitamitsumoriTorokuInf.GYOSHA_INF, SqlDbType.Structured, key.List2DataTable());

                var ret = dba.ExecProcedure<UdtShitamitsumoriGyoshaInf>();
                return dba.ReturnValue == RETURN_VALUE.NORMAL ? ret : null;
            }
        }

        /// <summary>
        /// 物件の全明細情報を取得します。
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <returns>明細情報、DBエラーの場合 null</returns>
        private IEnumerable<UdtIOMeisaiInf> readMeisaiInfListBukenKey(int? bukenNo)
        {
            // Through CallerMemberName, readBukenKey gets "readMeisaiInfListBukenKey" as
            // memberName, not its own name.
            return readBukenKey<UdtIOMeisaiInf>(typeof(Procedure.ReadMeisaiInfListBukenKey).Name, bukenNo);
        }

        /// <summary>
        /// 物件番号をキーに一覧を取得します (…BukenKey のストアド)。
        /// </summary>
        /// <param name="procedureName">ストアド名</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="memberName">呼出元 (更新PG)</param>
        /// <returns>一覧、DBエラーの場合 null</returns>
        private IEnumerable<T> readBukenKey<T>(string procedureName, int? bukenNo, [CallerMemberName] string memberName = "")
        {
            // memberName comes from the caller, so the access is recorded under the method that
            // asked for the list.
            using (var dba = this.getDataBaseAccess(procedureName, memberName))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                var ret = dba.ExecProcedure<T>();
                return dba.ReturnValue == RETURN_VALUE.NORMAL ? ret : null;
            }
        }

        /// <summary>
        /// 物件の全内訳情報を書込パラメータに読み込みます (摘要は tekiyoFlag が true の時のみ)。
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="ws">読込先の書込パラメータ</param>
        /// <param name="tekiyoFlag">内訳摘要も読み込むか</param>
        /// <returns>true:正常 / false:DBエラー</returns>
        private bool setAllUchiwakeData(int? bukenNo, WsWriteMitsumoriPrm ws, bool? tekiyoFlag)
        {
            ws.BukenNo = bukenNo;
            // Any of these reads may set its field to null on a database error. The return value
            // below reports that.
            ws.UchiwakeInf = readBukenKey<UdtIOUchiwakeInf>(typeof(Procedure.ReadUchiwakeInfListBukenKey).Name, bukenNo);
            ws.UchiwakeDetail = readBukenKey<UdtIOUchiwakeDetail>(typeof(Procedure.ReadUchiwakeDetailListBukenKey).Name, bukenNo);
            // When tekiyoFlag is false or null, the remarks are an empty list rather than null, so
            // the check below still passes.
            ws.UchiwakeTekiyo = tekiyoFlag == true
                ? readBukenKey<UdtIOUchiwakeTekiyo>(typeof(Procedure.ReadUchiwakeTekiyoListBukenKey).Name, bukenNo)
                : new List<UdtIOUchiwakeTekiyo>();

            // Returns false if any one read failed. The fields are already assigned, so ws can
            // then hold a null list.
            return ws.UchiwakeInf != null && ws.UchiwakeDetail != null && ws.UchiwakeTekiyo != null;
        }

        /// <summary>
        /// 内訳の全明細情報を書込パラメータに読み込みます (摘要は tekiyoFlag が true の時のみ)。
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="ws">読込先の書込パラメータ</param>
        /// <param name="tekiyoFlag">明細摘要も読み込むか</param>
        /// <returns>true:正常 / false:DBエラー (読めなかった一覧は空)</returns>
        private bool setAllMeisaiData(int? bukenNo, long? uchiwakeNo, WsWriteMitsumoriPrm ws, bool? tekiyoFlag)
        {
            // All three lists are read for the whole property and narrowed to the breakdown in
            // memory below.
            var inf = readBukenKey<UdtIOMeisaiInf>(typeof(Procedure.ReadMeisaiInfListBukenKey).Name, bukenNo);
            var detail = readBukenKey<UdtIOMeisaiDetail>(typeof(Procedure.ReadMeisaiDetailListBukenKey).Name, bukenNo);
            var tekiyo = tekiyoFlag == true
                ? readBukenKey<UdtIOMeisaiTekiyo>(typeof(Procedure.ReadMeisaiTekiyoListBukenKey).Name, bukenNo)
                : new List<UdtIOMeisaiTekiyo>();

            // Rows of the estimate are narrowed to this breakdown: details and remarks by the
            // numbers of its lines.
            ws.BukenNo = bukenNo;
            ws.MeisaiInf = (inf ?? new List<UdtIOMeisaiInf>()).Where(A => A.UCHIWAKE_NO == uchiwakeNo).ToList();
            var meisaiNos = ws.MeisaiInf.Select(A => A.MEISAI_NO).ToList();
            ws.MeisaiDetail = (detail ?? new List<UdtIOMeisaiDetail>()).Where(A => meisaiNos.Contains(A.MEISAI_NO)).ToList();
            ws.MeisaiTekiyo = (tekiyo ?? new List<UdtIOMeisaiTekiyo>()).Where(A => meisaiNos.Contains(A.MEISAI_NO)).ToList();

            // Success is judged on the raw reads, so an empty result after filtering still counts
            // as normal.
            return inf != null && detail != null && tekiyo != null;
        }

        #endregion

        #region 書込

        /// <summary>
        /// 見積書情報を書き込みます。
        /// </summary>
        /// <param name="info">見積書書込データ</param>
        /// <returns>見積書書込結果 (内訳・明細の仮番号と本番号、エラー番号)、DBエラーの場合 null</returns>
        private IEnumerable<UdtWriteMitsumoriRet> writeMitsumori(WsWriteMitsumoriPrm info)
        {
            // One call sends the property number, every breakdown and line list, the display
            // orders, the property row and the option code. The procedure writes them together.
            using (var dba = this.getDataBaseAccess(typeof(Procedure.WriteMitsumori).Name))
            {
                dba.SetParam(Procedure.WriteMitsumori.PRM_BUKEN_NO_INT, SqlDbType.Int, info.BukenNo);
                dba.SetParam(Procedure.WriteMitsumori.PRM_UCHIWAKE_INF_TYPE, SqlDbType.Structured, info.UchiwakeInf.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_UCHIWAKE_DETAIL_TYPE, SqlDbType.Structured, info.UchiwakeDetail.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_UCHIWAKE_TEKIYO_TYPE, SqlDbType.Structured, info.UchiwakeTekiyo.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_UCHIWAKE_KEIHI_INF_TYPE, SqlDbType.Structured, info.UchiwakeKeihiInf.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_UCHIWAKE_ROMU_INF_TYPE, SqlDbType.Structured, info.UchiwakeRomuInf.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_MEISAI_INF_TYPE, SqlDbType.Structured, info.MeisaiInf.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_MEISAI_DETAIL_TYPE, SqlDbType.Structured, info.MeisaiDetail.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_MEISAI_TEKIYO_TYPE, SqlDbType.Structured, info.MeisaiTekiyo.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_MEISAI_FUZOKU_DETAIL_TYPE, SqlDbType.Structured, info.MeisaiFuzokuDetail.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_KOHI_DETAIL_TYPE, SqlDbType.Structured, info.KohiDetail.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_ISHIKI_DETAIL_TYPE, SqlDbType.Structured, info.IshikiDetail.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_UCHIWAKE_DISP_NO_TYPE, SqlDbType.Structured, info.UchiwakeDispNo.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_MEISAI_DISP_NO_TYPE, SqlDbType.Structured, info.MeisaiDispNo.List2DataTable());
                // A null BukenInf is sent as an empty table.
                dba.SetParam(Procedure.WriteMitsumori.PRM_BUKEN_INF, SqlDbType.Structured,
                    (info.BukenInf == null ? new UdtBukenInf[0] : new[] { info.BukenInf }).List2DataTable());
                // Option_Cd is passed through as a plain int, next to the table parameters.
                dba.SetParam(Procedure.WriteMitsumori.PRM_OPTION_CD, SqlDbType.Int, info.Option_Cd);
                dba.SetParam(Procedure.WriteMitsumori.PRM_IO_UCHIWAKE_DALRIVO_BIKO_TYPE, SqlDbType.Structured, info.UchiwakeDALRIVOBiko.List2DataTable());
                dba.SetParam(Procedure.WriteMitsumori.PRM_IO_MEISAI_DALRIVO_BIKO_TYPE, SqlDbType.Structured, info.MeisaiDALRIVOBiko.List2DataTable());

                // Per the summary, the result rows pair each provisional breakdown or line number
                // with the number it was given, plus error numbers.
                var ret = dba.ExecProcedure<UdtWriteMitsumoriRet>();
                return dba.ReturnValue == RETURN_VALUE.NORMAL ? ret : null;
            }
        }

        /// <summary>
        /// 切り取った内訳・明細を貼り付け先に付け替え、書込データにします。
        /// </summary>
        /// <param name="info">移動の書込パラメータ (貼り付け先の内訳番号・明細番号と表示順)</param>
        /// <returns>true:設定した / false:貼り付け先が無い</returns>
        private bool setMoveData(WsWriteMitsumoriPrm info)
        {
            // With neither a target breakdown nor a target line, nothing in info is changed and
            // false is returned.
            if (info.MoveOutUchiwakeNo == null && info.MoveOutMeisaiNo == null)
            {
                return false;
            }

            // Moved rows are numbered on from NewDispNo in the order given.
            int? dispNo = info.NewDispNo;
            // One counter runs through both loops. With NewDispNo 5, two moved breakdowns and one
            // moved line, DISP_NO becomes 5 and 6, then 7. If NewDispNo is null, every DISP_NO
            // stays null.
            if (info.MoveUchiwakeInf != null)
            {
                foreach (var udt in info.MoveUchiwakeInf)
                {
                    // The parent is set from MoveOutUchiwakeNo even when that is null, that is,
                    // when only a target line was given.
                    udt.OYA_UCHIWAKE_NO = info.MoveOutUchiwakeNo;
                    udt.DISP_NO = dispNo++;
                    // UPDATE_CD "U" marks each moved row as an update of an existing row.
                    udt.UPDATE_CD = "U";
                }
                // UchiwakeInf is replaced by the moved rows alone, so the write carries only these
                // breakdowns.
                info.UchiwakeInf = info.MoveUchiwakeInf;
            }
            if (info.MoveMeisaiInf != null)
            {
                foreach (var udt in info.MoveMeisaiInf)
                {
                    // Without a target breakdown, a moved line keeps its own breakdown and only
                    // its parent line changes.
                    udt.UCHIWAKE_NO = info.MoveOutUchiwakeNo ?? udt.UCHIWAKE_NO;
                    // OYA_MEISAI_NO is always overwritten, with null when there is no target line.
                    udt.OYA_MEISAI_NO = info.MoveOutMeisaiNo;
                    udt.DISP_NO = dispNo++;
                    udt.UPDATE_CD = "U";
                }
                // MeisaiInf is likewise replaced by the moved lines only.
                info.MeisaiInf = info.MoveMeisaiInf;
            }
            // Returns true once a target exists, even when both move lists were null and nothing
            // was rewritten.
            return true;
        }

        /// <summary>
        /// 物件の最終計算日・完成予定日を再計算します。
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <returns>true:正常 / false:DBエラー</returns>
        private bool writeBukenReCalc(int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(typeof(Procedure.WriteBukenReCalc).Name))
            {
                dba.SetParam(Procedure.WriteBukenReCalc.PRM_BUKEN_NO_INT, SqlDbType.Int, bukenNo);

                // Only the return value is checked; the procedure's result is not read.
                dba.ExecProcedure();
                return dba.ReturnValue == RETURN_VALUE.NORMAL;
            }
        }

        #endregion

        #region 初期値

        /// <summary>
        /// 明細明細の初期値を取得します。
        /// </summary>
        /// <param name="prmList">初期値の取得条件</param>
        /// <returns>明細明細、DBエラーの場合 null</returns>
        private IEnumerable<UdtIOMeisaiDetail> meisaiDetailInitialList(IEnumerable<UdtMeisaiDetailInitialPrm> prmList)
        {
            // Each wrapper pairs a condition type with a result type. memberName then records the
            // wrapper's name.
            return initialList<UdtMeisaiDetailInitialPrm, UdtIOMeisaiDetail>(typeof(Procedure.MeisaiDetailInitialList).Name, prmList);
        }

        /// <summary>
        /// 明細摘要の初期値を取得します。
        /// </summary>
        /// <param name="prmList">初期値の取得条件</param>
        /// <returns>明細摘要、DBエラーの場合 null</returns>
        private IEnumerable<UdtIOMeisaiTekiyo> meisaiTekiyoInitialList(IEnumerable<UdtMeisaiTekiyoInitialPrm> prmList)
        {
            return initialList<UdtMeisaiTekiyoInitialPrm, UdtIOMeisaiTekiyo>(typeof(Procedure.MeisaiTekiyoInitialList).Name, prmList);
        }

        /// <summary>
        /// 工費明細の初期値を取得します。
        /// </summary>
        /// <param name="prmList">初期値の取得条件</param>
        /// <returns>工費明細、DBエラーの場合 null</returns>
        private IEnumerable<UdtIOKohiDetail> kohiDetailInitialList(IEnumerable<UdtKohiDetailInitialPrm> prmList)
        {
            return initialList<UdtKohiDetailInitialPrm, UdtIOKohiDetail>(typeof(Procedure.KohiDetailInitialList).Name, prmList);
        }

        /// <summary>
        /// 意匠明細の初期値を取得します。
        /// </summary>
        /// <param name="prmList">初期値の取得条件</param>
        /// <returns>意匠明細、DBエラーの場合 null</returns>
        private IEnumerable<UdtIOIshikiDetail> ishikiDetailInitialList(IEnumerable<UdtIshikiDetailInitialPrm> prmList)
        {
            return initialList<UdtIshikiDetailInitialPrm, UdtIOIshikiDetail>(typeof(Procedure.IshikiDetailInitialList).Name, prmList);
        }

        /// <summary>
        /// 初期値を取得します: 取得条件を同名の表パラメータで渡します (…InitialList のストアド)。
        /// </summary>
        /// <param name="procedureName">ストアド名</param>
        /// <param name="prmList">初期値の取得条件</param>
        /// <param name="memberName">呼出元 (更新PG)</param>
        /// <returns>初期値、DBエラーの場合 null</returns>
        private IEnumerable<TRet> initialList<TPrm, TRet>(string procedureName, IEnumerable<TPrm> prmList, [CallerMemberName] string memberName = "")
        {
            using (var dba = this.getDataBaseAccess(procedureName, memberName))
            {
                // The table parameter is named after TPrm, for example
                // "UdtMeisaiDetailInitialPrm", so the procedure's parameter must carry that name.
                dba.SetParam(typeof(TPrm).Name, SqlDbType.Structured, prmList.List2DataTable());

                var ret = dba.ExecProcedure<TRet>();
                return dba.ReturnValue == RETURN_VALUE.NORMAL ? ret : null;
            }
        }

        /// <summary>
        /// 明細更新データを返します。
        /// </summary>
        private UdtIOMeisaiInf newMeisaiInf()
        {
            // Defaults for a new line, as newUchiwakeInf: KARAGYO_FLG starts true.
            UdtIOMeisaiInf data = new UdtIOMeisaiInf();

            data.KARAGYO_FLG = true;

            return data;
        }

        /// <summary>
        /// 明細明細更新データを返します。
        /// </summary>
        private UdtIOMeisaiDetail newMeisaiDetail()
        {
            // No fields are set: a new detail row starts with the type's defaults.
            return new UdtIOMeisaiDetail();
        }

        #endregion
    }
}
