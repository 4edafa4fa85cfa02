/*
 * Handles the per-subject estimate calls: locking and unlocking for exclusive editing, switching
 * the edit mode, reading the subject tree with its totals, reading detail, simulation and
 * sub-estimate lists, and reading and writing sub-estimate contractor data. Most methods follow
 * one shape. They open a database access object for one stored procedure, bind scalar or
 * table-valued parameters, run it, and set a service status from the procedure's ReturnValue. The
 * outcome then goes back through returnResponse. GetKamokubetsuMeisaiTree differs: it runs two
 * readers in parallel against one shared result object, then derives per-MOTO_TEI_KBN totals from
 * the rows collected. GetKamokubetsuShukeiList reuses one of those readers synchronously instead
 * of opening its own database object.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積 - 科目別見積(排他・モード切替・科目ツリー/集計・明細リスト・下見積)
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region 科目別見積 排他

        /// <summary>
        /// 科目別見積 排他ロック。ロックできなかった相手の排他ユーザー一覧を返します。
        /// </summary>
        public IEnumerable<UdtHaitaUserListRet> KamokuHaitaLock(IEnumerable<UdtKamokubetsuMeisaiListRet> info)
        {
            IEnumerable<UdtHaitaUserListRet> result = null;

            using (var database = base.getDataBaseAccess(typeof(Procedure.WriteKamokuHaitaLock).Name, "KamokuHaitaLock"))
            {
                // The whole list of detail rows goes to the procedure as one table-valued
                // parameter, so every requested lock is attempted in a single call.
                database.SetParam(Procedure.WriteKamokuHaitaLock.PRM_KAMOKUBETSU_HAITA_KEY_TYPE, SqlDbType.Structured, info.List2DataTable());

                // The user list is read before the return value is checked, and it is passed to
                // returnResponse in both branches below, so the rows the procedure produced reach
                // the caller even when the status is ERROR.
                result = database.ExecProcedure<UdtHaitaUserListRet>(); // ストアドプロシージャ実行

                // This method picks its status by testing RETURN_VALUE.OK, while the other methods
                // in this file test RETURN_VALUE.SUCCESS.
                if (database.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    setStatus(ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK.SUCCESS);
                }
                else
                {
                    base.setStatus(ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK.ERROR);
                }

                result = returnResponse(result); // サーバレスポンス 返却情報を返却
            }
            return result;
        }

        /// <summary>
        /// 科目別見積 排他ロック解除。どのロックを解くかはログインIDによりプロシージャ側で決まります。
        /// </summary>
        public bool? KamokuHaitaUnLock()
        {
            using (var database = base.getDataBaseAccess(typeof(Procedure.WriteKamokuHaitaUnlock).Name, "KamokuHaitaUnLock"))
            {
                // No parameters are bound before this call.
                database.ExecProcedure(); // ストアドプロシージャ実行

                if (database.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    setStatus(ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK.SUCCESS);
                    // The boolean mirrors the procedure outcome: true when the return value is OK,
                    // false otherwise, with the matching status set just before.
                    return returnResponse<bool?>(true);
                }
                else
                {
                    base.setStatus(ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK.ERROR);
                    return returnResponse<bool?>(false);
                }
            }
        }

        /// <summary>
        /// 科目別見積モード切り替え(科目別編集排他ステータスの更新)。排他中のユーザー一覧を返します。
        /// </summary>
        public IEnumerable<UdtHaitaUserListRet> ChgKamokubetsuMode(WsChangeKamokubetsuModePrm prm)
        {
            IEnumerable<UdtHaitaUserListRet> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ChangeKamokubetsuMode).Name, "ChgKamokubetsuMode"))
            {
                db.SetParam(Procedure.ChangeKamokubetsuMode.PRM_BUKEN_NO_INT, SqlDbType.Int, prm.BukenNo);
                // HaitaModeKbn is bound as a SQL bit next to the int property number; these two
                // values are the only inputs.
                db.SetParam(Procedure.ChangeKamokubetsuMode.PRM_HAITA_MODE_KBN_BIT, SqlDbType.Bit, prm.HaitaModeKbn);

                results = db.ExecProcedure<UdtHaitaUserListRet>();

                // On failure the rows already read are dropped and null is returned instead, so a
                // caller must read null as an error rather than as an empty user list.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_CHG_KAMOKUBETSU_MODE.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_CHG_KAMOKUBETSU_MODE.ERROR);
                    return returnResponse<IEnumerable<UdtHaitaUserListRet>>(null);
                }
            }
        }

        #endregion

        #region 科目別見積 科目ツリー・集計

        /// <summary>
        /// 科目別見積 科目情報(明細ツリーと科目集計、元定区分ごとの総合計)を取得します。
        /// </summary>
        public WsKamokubetsuMeisaiTreeRet GetKamokubetsuMeisaiTree(int? bukenNo)
        {
            // One result object is shared by both tasks below; each reader fills it, and the
            // totals step afterwards reads KamokubetsuShukeiList from it.
            var wsTree = new WsKamokubetsuMeisaiTreeRet();
            var tasks = new Task<SqlServerConstant.RETURN_VALUE>[2];
            // The tasks are created with new Task, which does not start them; nothing runs until
            // the Start loop, so both readers begin together.
            tasks[0] = new Task<SqlServerConstant.RETURN_VALUE>(() => this.getKamokubetsuMeisaiTreeTask(wsTree, bukenNo));
            tasks[1] = new Task<SqlServerConstant.RETURN_VALUE>(() => this.readKamokubetsuShukeiListTask(wsTree, bukenNo));

            foreach (var task in tasks)
            {
                task.Start();
            }

            // WaitAll blocks until both readers finish, so wsTree is not read while a task may
            // still be writing to it; if either task throws, WaitAll rethrows inside an
            // AggregateException and no status is set here.
            Task.WaitAll(tasks);

            foreach (var task in tasks)
            {
                // Only an explicit ERROR counts as failure; the first task found with ERROR makes
                // the whole call return null, even if the other task succeeded.
                if (task.Result == SqlServerConstant.RETURN_VALUE.ERROR)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE.FAILED);
                    return base.returnResponse((WsKamokubetsuMeisaiTreeRet)null);
                }
            }

            // 元定区分ごとの集計金額合計(null は 0)
            wsTree.Sogokei = wsTree.KamokubetsuShukeiList.GroupBy(A => A.MOTO_TEI_KBN).Select(B => new KeyValuePair<int?, decimal?>(B.Key, B.Sum(C => C.SHUKEI_KG.HasValue == true ? C.SHUKEI_KG : 0))).ToList();

            // Sogokei, computed just above, groups the total rows by MOTO_TEI_KBN and sums
            // SHUKEI_KG, counting null as 0. For rows (1, 100), (1, null), (2, 50) it becomes [(1,
            // 100), (2, 50)]. A group whose amounts are all null sums to 0.
            this.setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE.NORMAL);
            return base.returnResponse(wsTree);
        }

        /// <summary>
        /// 科目別見積 科目集計を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtKamokubetsuShukeiListRet> GetKamokubetsuShukeiList(int? bukenNo)
        {
            // This fresh result object only holds the reader's output; just its
            // KamokubetsuShukeiList is returned.
            var wsTree = new WsKamokubetsuMeisaiTreeRet();

            // The reader runs synchronously here and only SUCCESS counts, whereas
            // GetKamokubetsuMeisaiTree fails only on ERROR.
            if (this.readKamokubetsuShukeiListTask(wsTree, bukenNo) == SqlServerConstant.RETURN_VALUE.SUCCESS)
            {
                setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST.SUCCESS);
                return returnResponse(wsTree.KamokubetsuShukeiList);
            }

            setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST.ERROR);
            return returnResponse<IEnumerable<UdtKamokubetsuShukeiListRet>>(null);
        }

        #endregion

        #region 科目別見積 明細リスト

        /// <summary>
        /// 科目別見積 見積明細リスト(物件・種目・科目)を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtKamokubetsuMeisaiListRet> GetKamokubetsuMeisaiList(WsKamokubetsuMeisaiListPrm prm)
        {
            IEnumerable<UdtKamokubetsuMeisaiListRet> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuMeisaiList).Name, "GetKamokubetsuMeisaiList"))
            {
                // The property number is bound as int, and ShumokuCode and KamokuCode as
                // fixed-length char; the simulation and sub-estimate readers below bind the same
                // three values.
                db.SetParam(Procedure.ReadKamokubetsuMeisaiList.PRM_BUKEN_NO_INT, SqlDbType.Int, prm.BukenNo);
                db.SetParam(Procedure.ReadKamokubetsuMeisaiList.PRM_SHUMOKU_CD_CHAR, SqlDbType.Char, prm.ShumokuCode);
                db.SetParam(Procedure.ReadKamokubetsuMeisaiList.PRM_KAMOKU_CD_CHAR, SqlDbType.Char, prm.KamokuCode);

                results = db.ExecProcedure<UdtKamokubetsuMeisaiListRet>();

                // On failure null is returned instead of the rows read, so null signals an error,
                // not an empty list.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST.ERROR);
                    return returnResponse<IEnumerable<UdtKamokubetsuMeisaiListRet>>(null);
                }
            }
        }

        /// <summary>
        /// 科目別見積 見積シミュレーション(実行)明細リストを取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtKamokubetsuSimMeisaiListRet> GetKamokubetsuSimMeisaiList(WsKamokubetsuMeisaiListPrm prm)
        {
            IEnumerable<UdtKamokubetsuSimMeisaiListRet> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuSimMeisaiList).Name, "GetKamokubetsuSimMeisaiList"))
            {
                db.SetParam(Procedure.ReadKamokubetsuSimMeisaiList.PRM_BUKEN_NO_INT, SqlDbType.Int, prm.BukenNo);
                db.SetParam(Procedure.ReadKamokubetsuSimMeisaiList.PRM_SHUMOKU_CD_CHAR, SqlDbType.Char, prm.ShumokuCode);
                db.SetParam(Procedure.ReadKamokubetsuSimMeisaiList.PRM_KAMOKU_CD_CHAR, SqlDbType.Char, prm.KamokuCode);

                // These are the same inputs as GetKamokubetsuMeisaiList, but a different procedure
                // and row type.
                results = db.ExecProcedure<UdtKamokubetsuSimMeisaiListRet>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SIM_MEISAI_LIST.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SIM_MEISAI_LIST.ERROR);
                    return returnResponse<IEnumerable<UdtKamokubetsuSimMeisaiListRet>>(null);
                }
            }
        }

        #endregion

        #region 科目別見積 下見積

        /// <summary>
        /// 科目別見積 下見積明細リストを取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> GetKamokubetsuShitaMeisaiList(WsKamokubetsuMeisaiListPrm prm)
        {
            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuShitaMeisaiList).Name, "GetKamokubetsuShitaMeisaiList"))
            {
                db.SetParam(Procedure.ReadKamokubetsuShitaMeisaiList.PRM_BUKEN_NO_INT, SqlDbType.Int, prm.BukenNo);
                db.SetParam(Procedure.ReadKamokubetsuShitaMeisaiList.PRM_SHUMOKU_CD_CHAR, SqlDbType.Char, prm.ShumokuCode);
                db.SetParam(Procedure.ReadKamokubetsuShitaMeisaiList.PRM_KAMOKU_CD_CHAR, SqlDbType.Char, prm.KamokuCode);

                // The binding matches the two list readers above; only the procedure and the row
                // type UdtKamokubetsuShitaMitsumoriMeisai differ.
                results = db.ExecProcedure<UdtKamokubetsuShitaMitsumoriMeisai>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHITA_MEISAI_LIST.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHITA_MEISAI_LIST.ERROR);
                    return returnResponse<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai>>(null);
                }
            }
        }

        /// <summary>
        /// 下見積書情報 科目別 業者情報を取得します。読めなければ null を返します。
        /// </summary>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> GetKamokuShitaMitsumoriGyosha(WsKamokubetsuShitaSelectedGyoshaList prm)
        {
            IEnumerable<UdtShitamitsumoriGyoshaInf> results = null;
            using (var db = getDataBaseAccess(typeof(Procedure.ReadKamokubetsuShitaGyoshaList).Name, "GetKamokuShitaMitsumoriGyosha"))
            {
                // The caller's selected detail rows become one table-valued parameter, so
                // contractor data for all of them comes back from a single call.
                db.SetParam(Procedure.ReadKamokubetsuShitaGyoshaList.PRM_KAMOKUBETSU_MEISAI_DETAIL_RET, SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(prm.KamokubetsuShitaMeisaiDetailList));

                results = db.ExecProcedure<UdtShitamitsumoriGyoshaInf>();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKU_SHITA_MITSUMORI_GYOSHA.SUCCESS);
                    return returnResponse(results);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_GET_KAMOKU_SHITA_MITSUMORI_GYOSHA.ERROR);
                    return returnResponse<IEnumerable<UdtShitamitsumoriGyoshaInf>>(null);
                }
            }
        }

        /// <summary>
        /// 下見積書情報 科目別登録。業者・科目別下請見積明細・詳細を一度のプロシージャ呼び出しで書き込みます。
        /// </summary>
        public bool? WriteKamokubetsuShitaMitsumoriData(WsWriteKamokubetsuShitaMitsumoriPrm prm)
        {
            // One procedure receives all three tables plus KamokuCode, so contractors, detail rows
            // and their details are written in a single call rather than one call per table.
            using (var db = getDataBaseAccess(typeof(Procedure.WriteKamokuMitsumoriTorikomiHikaku).Name, "WriteKamokubetsuShitaMitsumoriData"))
            {
                db.SetParam(Procedure.WriteKamokuMitsumoriTorikomiHikaku.PRM_SHITA_MITSUMORI_GYOSHA_INF_TYPE, SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(prm.ShitaMitsumoriGyoshaList));
                db.SetParam(Procedure.WriteKamokuMitsumoriTorikomiHikaku.PRM_KAMOKUBETSU_MEISAI_DETAIL_TYPE, SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(prm.KamokubetsuShitaMeisaiDetailList));
                db.SetParam(Procedure.WriteKamokuMitsumoriTorikomiHikaku.PRM_KAMOKUBETSU_MEISAI_TYPE, SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(prm.KamokubetsuShitaMeisaiList));
                db.SetParam(Procedure.WriteKamokuMitsumoriTorikomiHikaku.PRM_KAMOKU_CD, SqlDbType.Char, prm.KamokuCode);

                // No result set is read; success is judged only from ReturnValue.
                db.ExecProcedure();

                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA.SUCCESS);
                    return returnResponse<bool?>(true);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA.ERROR);
                    return returnResponse<bool?>(false);
                }
            }
        }

        #endregion
    }
}
