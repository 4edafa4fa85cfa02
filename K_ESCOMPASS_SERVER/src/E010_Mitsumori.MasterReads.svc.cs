/*
 * Reads master and estimate data for the building-estimate service. Most private task methods open
 * a database access object named after one stored-procedure type and bind the building number and
 * other keys as parameters. They store the procedure's rows in a property of the web-service data
 * object they are given, then return the procedure's return value so the caller can decide
 * success. Two public methods instead return rows to the service client, and one of them first
 * records an OK or NG status. Several pairs of tasks write the same property, so if both run on
 * one object, the later call's rows replace the earlier ones.
 */
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using E010_GET_MEISAI_DATA_OTHER = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 物件見積関連処理サービスクラス
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region Implement of IE010_Mitsumori

        #region 室情報

        #region 室設定情報取得

        /// <summary>
        /// 室設定情報取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="mototeiKbn">元手計区分</param>
        private RETURN_VALUE readBukenSeteiDetailListTask(WsBukenInitializeInf wsBuken, int? bukenNo, int? mototeiKbn)
        {
            // The procedure name is the simple name of the matching Procedure nested type, so
            // renaming that type changes which procedure is called. The return statement reads
            // ReturnValue before the using block disposes the access object.
            using (var dba = this.getDataBaseAccess(
                    typeof(Procedure.ReadBukenSeteiDetailList).Name))
            {
                // The building number and the MOTO_TEI_KBN from the caller are both bound as
                // nullable ints. This is the only task here whose MOTO_TEI_KBN comes from the
                // caller; GetBaisuMeisaiList binds fixed values instead.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("MOTO_TEI_KBN", SqlDbType.Int, mototeiKbn);

                // The property is overwritten whatever return value the procedure reports, so
                // callers must judge success by the returned value rather than by whether the list
                // is filled.
                wsBuken.BukenSeteiDetail = dba.ExecProcedure<UdtIOBukenSeteiDetail>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 部位マスタ取得

        /// <summary>
        /// 部位マスタ取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="sedaiNo">施工条件１．共用より選択された世代NO</param>
        private RETURN_VALUE readMstMainteBuiListTask(WsBukenInitializeInf wsBuken, int? sedaiNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadMstMainteBuiList).Name))
            {
                // The generation number is the only key here; unlike the other room and item
                // reads, this one does not filter by building number.
                dba.SetParam("SEDAI_NO", SqlDbType.Int, sedaiNo);

                wsBuken.BuiList = dba.ExecProcedure<UdtMstBui>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #endregion

        #region 科目情報

        #region 科目設定情報取得

        #region 種目名称取得

        /// <summary>
        /// 種目名称取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readShumokuListTask(WsBukenInitializeInf wsBuken, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadShumokuList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // ShumokuList, KamokuList and SaimokuList are read by three separate tasks with
                // the same building number, each filling only its own list.
                wsBuken.ShumokuList = dba.ExecProcedure<UdtReadShumokuListRet>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 科目名称取得

        /// <summary>
        /// 科目名称取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readKamokuListTask(WsBukenInitializeInf wsBuken, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadKamokuList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                wsBuken.KamokuList = dba.ExecProcedure<UdtReadKamokuListRet>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 細目名称取得

        /// <summary>
        /// 細目名称取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readSaimokuListTask(WsBukenInitializeInf wsBuken, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
               typeof(Procedure.ReadSaimokuList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                wsBuken.SaimokuList = dba.ExecProcedure<UdtReadSaimokuListRet>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 与条件名称取得

        /// <summary>
        /// 与条件名称取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readYotoListTask(WsBukenInitializeInf wsBuken, int? bukenNo, string shumokuCd, string kamokuCd)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadYotoList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                // Unlike the name reads above, this one narrows by the ShumokuCd and KamokuCd
                // codes as well as the building number, both bound as Char. readSekoListTask binds
                // the same three keys.
                dba.SetParam("SHUMOKU_CD", SqlDbType.Char, shumokuCd);
                dba.SetParam("KAMOKU_CD", SqlDbType.Char, kamokuCd);

                wsBuken.YotoList = dba.ExecProcedure<UdtReadYotoListRet>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 施工条件名称取得

        /// <summary>
        /// 施工条件名称取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readSekoListTask(WsBukenInitializeInf wsBuken, int? bukenNo, string shumokuCd, string kamokuCd)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadSekoList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("SHUMOKU_CD", SqlDbType.Char, shumokuCd);
                dba.SetParam("KAMOKU_CD", SqlDbType.Char, kamokuCd);

                // Same keys as the YotoList read; only the procedure and the row type differ.
                wsBuken.SekoList = dba.ExecProcedure<UdtReadSekoListRet>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #endregion

        #region 諸口出力配賦情報取得

        /// <summary>
        /// 諸口出力配賦情報取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="projectNo">現行保有プロジェクトNO</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE exportYakanKbnTask(WsBukenInitializeInf wsBuken, int? projectNo, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ExportYakanKbn).Name))
            {
                // makeProjectBukenInf combines the project and building numbers, and
                // List2DataTable converts the result so it can be bound as one table-valued
                // (Structured) parameter named after the table type. exportKaisoHasuTask builds
                // the same parameter the same way.
                var proDataTable = makeProjectBukenInf(projectNo, bukenNo);
                dba.SetParam("UdtIOProjectBukenInf", SqlDbType.Structured, proDataTable.List2DataTable());

                wsBuken.YakanKbnList = dba.ExecProcedure<UdtYakanKbnB>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 明細金額対象外除外情報取得

        /// <summary>
        /// 明細金額対象外除外情報取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readMstMeinteKingakuTaishogaiBListTask(WsBukenInitializeInf wsBuken, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadMstMainteKigakuTaishogaiBList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // Assignment replaces the list whole rather than appending, so a second call on
                // the same object leaves only the latest rows.
                wsBuken.KingakuTaishogaiList = dba.ExecProcedure<UdtMstKigakuTaishogaiB>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 回送端数出力情報取得

        /// <summary>
        /// 回送端数出力情報取得タスク
        /// </summary>
        /// <param name="wsBuken">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="projectNo">現行保有プロジェクトNO</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE exportKaisoHasuTask(WsBukenInitializeInf wsBuken, int? projectNo, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                    typeof(Procedure.ExportKaisoHasu).Name))
            {
                var proDataTable = makeProjectBukenInf(projectNo, bukenNo);
                // The parameter is built exactly as in exportYakanKbnTask; only the procedure and
                // the filled list, KaisoHasuList, differ.
                dba.SetParam("UdtIOProjectBukenInf", SqlDbType.Structured, proDataTable.List2DataTable());

                wsBuken.KaisoHasuList = dba.ExecProcedure<UdtKaisoHasuB>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 端数設定値取得

        /// <summary>端数設定値取得タスク</summary>
        /// <param name="wsMitsumori">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readHasuKbnDetailListTask(WsBukenInitializeInf wsMitsumori, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadBukenHasuKbnDetailList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // wsMitsumori is the same WsBukenInitializeInf type that the other initialization
                // tasks call wsBuken.
                wsMitsumori.HasuKbnDetailList = dba.ExecProcedure<UdtMstHasuKbnDetail>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 労務単価設定情報取得

        /// <summary>労務単価設定情報取得タスク</summary>
        /// <param name="wsMitsumori">物件見積初期化処理情報ウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readMstMainteRomuTankaBListTask(WsBukenInitializeInf wsMitsumori, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                    typeof(Procedure.ReadMstMainteRomuTankaBList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // As with the other building-number reads, the procedure's rows are stored
                // whatever ReturnValue reports.
                wsMitsumori.RomuTankaList = dba.ExecProcedure<UdtMstRomuTankaB>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 内訳明細倍率情報取得

        #region 統計

        /// <summary>
        /// 内訳明細倍率情報取得タスク
        /// </summary>
        /// <param name="wsUchiwake">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        private RETURN_VALUE readUchiwakeMeisaiBaisuTask(WsUchiwakeData wsUchiwake, int? bukenNo, long? uchiwakeNo)
        {
            // Checked before any database access. Without an uchiwake number there is nothing to
            // read, so an empty list is set, never null, and OK is returned without calling the
            // procedure.
            if (uchiwakeNo == null)
            {
                // 内訳NOがnull場合、子の表示倍率リストも０が設定する
                wsUchiwake.OyaBaisuList = new List<UdtUchiwakeMeisaiBaisu>();

                return RETURN_VALUE.OK;
            }

            using (var dba = this.getDataBaseAccess(
                 typeof(Procedure.ReadUchiwakeMeisaiBaisu).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                // The detail-number parameter is still bound, as null, because this overload reads
                // at uchiwake level. The WsMeisaiData overload below passes the real detail number
                // and has no null check on uchiwakeNo.
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, null);

                wsUchiwake.OyaBaisuList = dba.ExecProcedure<UdtUchiwakeMeisaiBaisu>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 内訳明細倍率情報取得タスク
        /// </summary>
        /// <param name="wsMeisai">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        private RETURN_VALUE readUchiwakeMeisaiBaisuTask(WsMeisaiData wsMeisai, int? bukenNo, long? uchiwakeNo, long? meisaiNo)
        {
            using (var dba = this.getDataBaseAccess(
                 typeof(Procedure.ReadUchiwakeMeisaiBaisu).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                // Here the caller's meisaiNo is bound, and uchiwakeNo goes to the procedure as is,
                // even when null.
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);

                wsMeisai.OyaBaisuList = dba.ExecProcedure<UdtUchiwakeMeisaiBaisu>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 明細倍率情報を複数取得する
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <returns>明細倍率リスト</returns>
        public IEnumerable<UdtBaisuMeisaiList> GetBaisuMeisaiList(int? bukenNo)
        {
            // Starts as null and is replaced by the procedure's rows; it is handed to
            // returnResponse after the status has been set.
            IEnumerable<UdtBaisuMeisaiList> udtBaisuMeisaiList = null;
            using (DataBaseAccess dba = this.getDataBaseAccess(
                                                    typeof(Procedure.ReadBaisuMeisaiList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                // Two MOTO_TEI_KBN values are bound as fixed arguments, ARARI first and TEI
                // second, so the client cannot choose them.
                dba.SetParam("MOTO_TEI_KBN_FIRST", SqlDbType.Int, (int)MOTO_TEI_KBN_DEFINE_VALUE.ARARI);
                dba.SetParam("MOTO_TEI_KBN_SECOND", SqlDbType.Int, (int)MOTO_TEI_KBN_DEFINE_VALUE.TEI);

                udtBaisuMeisaiList = dba.ExecProcedure<UdtBaisuMeisaiList>();

                // setStatus is called before returnResponse: OK only when the procedure returned
                // OK, and NG for every other return value.
                if (dba.ReturnValue == RETURN_VALUE.OK)
                {
                    this.setStatus(E010_GET_MEISAI_DATA_OTHER.OK);
                }
                else
                {
                    this.setStatus(E010_GET_MEISAI_DATA_OTHER.NG);
                }
            }

            // The response is built after the using block has disposed the access object.
            return this.returnResponse(udtBaisuMeisaiList);
        }
        #endregion

        #region 行者別

        /// <summary>
        /// 行者別の内訳明細倍率情報取得タスク
        /// </summary>
        /// <param name="wsUchiwake">内訳データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        private RETURN_VALUE readGyoushabetsuUchiwakeMeisaiBaisuTask(WsUchiwakeData wsUchiwake, int? bukenNo, long? uchiwakeNo)
        {
            // Same null shortcut as the statistical overload, but the rows come from the
            // per-gyousha procedure; both overloads write OyaBaisuList.
            if (uchiwakeNo == null)
            {
                // 内訳NOがnull場合、子の表示倍率リストも０が設定する
                wsUchiwake.OyaBaisuList = new List<UdtUchiwakeMeisaiBaisu>();

                return RETURN_VALUE.OK;
            }

            using (var dba = this.getDataBaseAccess(
                 typeof(Procedure.ReadGyoushabetsuUchiwakeMeisaiBaisu).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, null);

                wsUchiwake.OyaBaisuList = dba.ExecProcedure<UdtUchiwakeMeisaiBaisu>();
                return dba.ReturnValue;
            }
        }
        /// <summary>
        /// 行者別の内訳明細倍率情報取得タスク
        /// </summary>
        /// <param name="wsMeisai">明細データウェブサービスデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="uchiwakeNo">内訳NO</param>
        /// <param name="meisaiNo">明細NO</param>
        private RETURN_VALUE readGyoushabetsuUchiwakeMeisaiBaisuTask(WsMeisaiData wsMeisai, int? bukenNo, long? uchiwakeNo, long? meisaiNo)
        {
            // Unlike the WsUchiwakeData overload, no null check is made on uchiwakeNo; the value
            // reaches the procedure as is.
            using (var dba = this.getDataBaseAccess(
                 typeof(Procedure.ReadGyoushabetsuUchiwakeMeisaiBaisu).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);

                wsMeisai.OyaBaisuList = dba.ExecProcedure<UdtUchiwakeMeisaiBaisu>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #endregion

        #region 見積ツリー情報取得

        /// <summary>
        /// 見積ツリー情報取得タスク
        /// </summary>
        /// <param name="wsTree">ウェブサービス見積ツリーデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readUchiwakeTreeTask(WsMitsumoriTree wsTree, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadUchiwakeTree).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // readGyoushabetsuTreeTask writes the same UchiwakeTreeList with the same row
                // type, so running both on one WsMitsumoriTree leaves only the rows of the later
                // call.
                wsTree.UchiwakeTreeList = dba.ExecProcedure<UdtReadUchiwakeTreeRet>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 行者別ツリー情報取得タスク
        /// </summary>
        /// <param name="wsTree">ウェブサービス見積ツリーデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readGyoushabetsuTreeTask(WsMitsumoriTree wsTree, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadGyoushabetsuTree).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // Shares the property and the row type UdtReadUchiwakeTreeRet with
                // readUchiwakeTreeTask, so consumers of UchiwakeTreeList handle both the same way.
                wsTree.UchiwakeTreeList = dba.ExecProcedure<UdtReadUchiwakeTreeRet>();
                return dba.ReturnValue;
            }
        }
        #endregion

        #region 金額取得

        /// <summary>
        /// 金額取得タスク
        /// </summary>
        /// <param name="wsTree">見積ツリーデータ</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE getKingakuKeisanTask(WsMitsumoriTree wsTree, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadKingakuKeisan).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // getKingakuKeisanSLZeiTask fills the same BukenKingaku property with the same row
                // type, so the two are alternatives on one tree object.
                wsTree.BukenKingaku = dba.ExecProcedure<UdtKagamiKingakuRet>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 金額取得タスク(SL総額)
        /// </summary>
        /// <param name="wsTree">ウェブサービス見積ツリーデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE getKingakuKeisanSLZeiTask(WsMitsumoriTree wsTree, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadKingakuKeisanSLZei).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // Only the procedure differs from getKingakuKeisanTask; the parameter and the
                // target property are the same.
                wsTree.BukenKingaku = dba.ExecProcedure<UdtKagamiKingakuRet>();
                return dba.ReturnValue;
            }
        }

        /// <summary>
        /// 現場管理費金額（総額外）を複数取得する
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <returns>現場管理費金額リスト</returns>
        public IEnumerable<UdtKagamiKingakuRet> GetGenbakanrihiAFS(int? bukenNo)
        {
            using (DataBaseAccess dba = this.getDataBaseAccess(
                typeof(Procedure.ReadKingakuKeisanGenbakanriAFS).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                // Rows go straight back to the caller. Unlike GetBaisuMeisaiList, no status is
                // set, returnResponse is not used and the procedure's return value is not checked.
                return dba.ExecProcedure<UdtKagamiKingakuRet>();
            }
        }
        #endregion

        #region 最上段消費税チェックタスク
        /// <summary>
        /// 最上段消費税チェック用の内訳情報取得タスク
        /// </summary>
        /// <param name="wsTree">ウェブサービス見積ツリーデータオブジェクト</param>
        /// <param name="bukenNo">物件NO</param>
        private RETURN_VALUE readTopShohizeiTask(WsMitsumoriTree wsTree, int? bukenNo)
        {
            using (var dba = this.getDataBaseAccess(
                typeof(Procedure.ReadUchiwakeInfList).Name))
            {
                // The uchiwake information procedure is reused here with fixed uchiwake and
                // KAISO_KBN arguments, so only the building number varies between calls.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                // 固定で"現行"情報
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, null);
                // 固定で"直工"情報
                dba.SetParam("KAISO_KBN", SqlDbType.Int, (int)READ_KAISO_KBN_TYPE.CHOKO);

                // 戻り値
                var returnTable = dba.ExecProcedure<UdtIOUchiwakeInf>();

                // TopShohizeiList and IsTopShohizei are set only on OK; for any other return value
                // both keep whatever the tree object already held.
                if (dba.ReturnValue == RETURN_VALUE.OK)
                {
                    // 消費税管理行の内訳NOリストを作成する
                    wsTree.TopShohizeiList = returnTable
                        .Where(A => A.UCHIWAKE_ZOKUSEI_KBN == (int)UCHIWAKE_ZOKUSEI_KBN_TYPE.SYOGO
                               && A.SHOHIZEI_FLG == true)
                        .OrderBy(A => A.DISP_NO)
                        .Select(A => A.UCHIWAKE_NO)
                        .ToArray();

                    // 消費税管理行が存在するか
                    if (wsTree.TopShohizeiList.Count() > 0)
                    {
                        // Example: if the filtered SYOGO rows with SHOHIZEI_FLG true have DISP_NO
                        // 3 and 1 with uchiwake numbers 30 and 10, TopShohizeiList becomes [10,
                        // 30] and IsTopShohizei is true. With no such row, the array is empty and
                        // IsTopShohizei is false.
                        wsTree.IsTopShohizei = true;
                    }
                    else
                    {
                        // An empty array, not null, is stored in this case, so TopShohizeiList can
                        // be enumerated without a null check after an OK read.
                        wsTree.IsTopShohizei = false;
                    }
                }

                // The procedure's return value is returned whether or not the filtering ran, so
                // callers see failures the same way as in the other tasks.
                return dba.ReturnValue;
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
