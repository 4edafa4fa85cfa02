/*
 * Implements the haita write operations and the uchiwake read operations of this service class.
 * DelHaitaInfo, AddHaita and DelHaita each send key rows to a stored procedure through
 * DataBaseAccess as one structured table parameter, and read the procedure's return value. A
 * NORMAL return sets the TASK_SUCCEEDED status and answers true; any other value sets EXCEPTION
 * and answers false. GetUchiwakeData and GetGyoushabetsuUchiwakeData first run several read tasks
 * in parallel, all filling one shared WsUchiwakeData. Only after every task has finished do they
 * make the sequential calls: parent uchiwake rows, the kai and romu judgments built from
 * UchiwakeList, and the optional group simulation. The first failure sets EXCEPTION status and the
 * method answers null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using System.Data;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>内訳画面関連</summary>
    /// <remarks>作成日：2013/04/10</remarks>
    /// <history>変更日：2013/10/07　バージョン：1.01</history>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary> 配賦情報を削除する</summary>
        /// <remarks>作成日：2013/06/24</remarks>
        /// <param name="info">工種№2～9、解除工種</param>
        /// <returns>成功時：True、失敗時：False</returns>
        public bool? DelHaitaInfo(UdtKeyBukenUchiwakePrm info)
        {
            //I/F
            List<UdtKeyBukenUchiwakePrm> inData = new List<UdtKeyBukenUchiwakePrm>();
            // List2DataTable is given a list, so the single key is wrapped in a one-element list
            // and the procedure receives a one-row table.
            inData.Add(info);

            //データベースアクセスクラスを取得
            using (DataBaseAccess access = this.getDataBaseAccess(typeof(WriteKaisoHaitaUnLock).Name, "DelHaitaInfo"))
            {
                //パラメータを設定
                access.SetParam(
                          "UdtKeyBukenUchiwakePrm"
                        , SqlDbType.Structured
                        , DataObjectUtility.List2DataTable<UdtKeyBukenUchiwakePrm>(inData)
                        );
               
                //実行
                access.ExecProcedure();

                //戻り値を確認
                SqlServerConstant.RETURN_VALUE ret = access.ReturnValue;
                // Any return value other than NORMAL counts as failure here, not only EXCEPTION.
                if (ret == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //ステータスを設定
                    this.setStatus(ServiceStatusConstant.E010_DEL_HAITA_INFO.TASK_SUCCEEDED);
                    // The status is always set before returnResponse is called, on both branches.
                    return this.returnResponse(true);
                }
                else
                {
                    //ステータスを設定
                    this.setStatus(ServiceStatusConstant.E010_DEL_HAITA_INFO.EXCEPTION);
                    return this.returnResponse(false);
                }
            }
        }
        /// <summary>物件＆内訳№をキーに配賦情報を登録する</summary>
        /// <remarks>作成日：2013/06/24</remarks>
        /// <param name="info">物件№、内訳№のリスト、パネル数</param>
        /// <returns>成功時：True、失敗時：False</returns>
        public bool? AddHaita(WsKeyBukenUchiwakePrm info)
        {
            //データベースアクセスクラスを取得
            using (DataBaseAccess access = this.getDataBaseAccess(typeof(WriteHenshuHaitaLock).Name, "AddHaita"))
            {
                //パラメータを設定
                access.SetParam(
                          "UdtKeyBukenUchiwakePrm"
                        , SqlDbType.Structured
                        , DataObjectUtility.List2DataTable<UdtKeyBukenUchiwakePrm>(info.Info)
                        );
                // The panel count goes in as a separate scalar Int parameter beside the table of
                // keys, so every row in info.Info is registered with the same count.
                access.SetParam(
                          "PANEL_COUNT"
                        , SqlDbType.Int
                        , info.panelCount
                        );

                //実行
                access.ExecProcedure();

                //戻り値を確認
                SqlServerConstant.RETURN_VALUE ret = access.ReturnValue;
                // The same rule as DelHaitaInfo applies: only NORMAL maps to true.
                if (ret == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //ステータスを設定
                    this.setStatus(ServiceStatusConstant.E010_ADD_HAITA.TASK_SUCCEEDED);
                    return this.returnResponse(true);
                }
                else
                {
                    //ステータスを設定
                    this.setStatus(ServiceStatusConstant.E010_ADD_HAITA.EXCEPTION);
                    return this.returnResponse(false);
                }
            }
        }
        /// <summary>物件＆内訳№をキーに配賦情報を削除する</summary>
        /// <remarks>作成日：2013/08/1</remarks>
        /// <param name="info">物件№、内訳№のリスト</param>
        /// <returns>成功時：True、失敗時：False</returns>
        public bool? DelHaita(IEnumerable<UdtKeyBukenUchiwakePrm> info)
        {
            //データベースアクセスクラスを取得
            using (DataBaseAccess access = this.getDataBaseAccess(typeof(WriteKaisoHaitaUnLock).Name, "DelHaita"))
            {
                //パラメータを設定
                access.SetParam(
                          "UdtKeyBukenUchiwakePrm"
                        , SqlDbType.Structured
                        , DataObjectUtility.List2DataTable<UdtKeyBukenUchiwakePrm>(info)
                        );

                //実行
                access.ExecProcedure();

                //戻り値を確認
                SqlServerConstant.RETURN_VALUE ret = access.ReturnValue;
                // DelHaita takes the whole caller sequence as the table, so one call can send many
                // keys; unlike DelHaitaInfo it does no single-item wrapping. Both use the
                // WriteKaisoHaitaUnLock access name and differ in the operation name.
                if (ret == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //ステータスを設定
                    this.setStatus(ServiceStatusConstant.E010_DEL_HAITA.TASK_SUCCEEDED);
                    return this.returnResponse(true);
                }
                else
                {
                    //ステータスを設定
                    this.setStatus(ServiceStatusConstant.E010_DEL_HAITA.EXCEPTION);
                    return this.returnResponse(false);
                }
            }
        }
        /// <summary>内訳明細 - データ取得</summary>
        /// <remarks>作成日：2013/04/26　更新：2013/05/24</remarks>
        /// <param name="info">物件No、内訳No、</param>
        /// <returns>工程：取得済み会議書保存用データリスト</returns>
        public WsUchiwakeData GetUchiwakeData(WsUchiwakeSelect info)
        {
            // Every task below receives this same object and writes into it while the other tasks
            // run. The sequential steps after Task.WaitAll read and extend it.
            WsUchiwakeData wsUchiwake = new WsUchiwakeData();
            // A non-generic ArrayList collects the tasks and is converted to a typed array before
            // they start. The KaisoKbn check below picks the mode argument for the info and detail
            // reads: KaisoKbn 3 passes 2, and any other value, 1 or 2 included, passes 1. The
            // tekiyo read always passes 1.
            ArrayList taskList = new ArrayList();

            //閾値で処理を切り分ける
            //内訳情報取得
            if (info.KaisoKbn == 3)       //閾値
                taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeInfListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 2)));
            else
                taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeInfListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));

            //内訳明細情報取得
            if (info.KaisoKbn == 3) //閾値
                taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeDetailListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 2)));
            else
                taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeDetailListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));

            //内訳摘要情報取得
            taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeTekiyoListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));

            //内訳明細倍率情報取得
            taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeMeisaiBaisuTask(wsUchiwake, info.BukenNo, info.UchiwakeNo)));

            //内訳経費設定情報の取得
            if (info.IsGetUchiwakeKeihi == true)
            {
                // The keihi task is added only when IsGetUchiwakeKeihi compares equal to true.
                // Otherwise the keihi data is not read at all, and the task count drops by one.
                taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeKeihiListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));
            }

            //内訳名労務情報の取得
            if (info.IsGetUchiwakeRomu == true)
            {
                // The romu list works the same way, under IsGetUchiwakeRomu. With both flags set
                // the list holds seven tasks; with neither it holds five.
                taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeRomuListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));
            }

            //内訳労務フォーマット表示列情報取得
            taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readIOUchiwakeDALRIVOBikoListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo)));

            //タスク実行
            Task<SqlServerConstant.RETURN_VALUE>[] tasks = (Task<SqlServerConstant.RETURN_VALUE>[])taskList.ToArray(typeof(Task<SqlServerConstant.RETURN_VALUE>));
            // The tasks are built with the Task constructor, so none runs until Start is called
            // here. Waiting on a task that was never started would block forever.
            foreach (var task in tasks)
            {
                // Every task is started before any wait, so the database reads overlap.
                if (task != null) { task.Start(); }
            }
            //すべてのタスクが終わるまで待機
            Task.WaitAll(tasks);
            //終了ステータスを確認
            foreach (var task in tasks)
            {
                // WaitAll has already returned, so reading Result does not block. Only an
                // EXCEPTION result counts as failure; other return values are accepted. An
                // exception thrown inside a task surfaces from WaitAll as an AggregateException
                // and never reaches this loop.
                if (task != null && task.Result == SqlServerConstant.RETURN_VALUE.EXCEPTION)
                {
                    // The first failed task decides the status, and the later results are not
                    // checked.
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    // The cast gives the null a type, so returnResponse is called for
                    // WsUchiwakeData.
                    return this.returnResponse((WsUchiwakeData)null);
                }
            }

            // The parent reads run only when UchiwakeNo has a value, because the cast to long
            // below would throw on null.
            if (info.UchiwakeNo != null)
            {
                //親内訳情報
                wsUchiwake.OyaUchiwakeList = this.readUchiwakeInfList(info.BukenNo, (long)info.UchiwakeNo, (int)UchiwakeTableConstant.DELETE_FLAG.UN_DELETE);
                // The helper signals failure with null. An empty list is a valid result and does
                // not stop the method.
                if (wsUchiwake.OyaUchiwakeList == null)
                {
                    // A failed parent read uses the same status as a failed task.
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
                //親内訳明細情報
                wsUchiwake.OyaUchiwakeDetailList = this.readUchiwakeDetailList(info.BukenNo, (long)info.UchiwakeNo, (int)UchiwakeDetailTableConstant.DELETE_FLAG.UN_DELETE);
                // The parent detail rows are read with the detail table's own UN_DELETE flag
                // constant, not the uchiwake table's.
                if (wsUchiwake.OyaUchiwakeDetailList == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
            }

            //回判定情報取得
            List<UdtUchiwakemeisaiKaiJugde> inItmList = new List<UdtUchiwakemeisaiKaiJugde>();

            // One judgment key is built for each row of UchiwakeList. The loop runs after WaitAll,
            // so no task is still writing the object.
            UdtUchiwakemeisaiKaiJugde item = null;
            // For example, two rows for buken 10 with uchiwake 1 and 2 give two keys, and both
            // judgment calls receive both.
            foreach (UdtIOUchiwakeInf data in wsUchiwake.UchiwakeList)
            {
                item = new UdtUchiwakemeisaiKaiJugde();
                item.BUKEN_NO = data.BUKEN_NO;
                item.UCHIWAKE_NO = data.UCHIWAKE_NO;
                inItmList.Add(item);
            }
            //回判定情報取得
            if (inItmList.Count > 0)
            {
                // The kai judgment runs only when at least one key exists. With no rows,
                // UchiwakeKaiList and UchiwakeRomuFlgList keep whatever value a new WsUchiwakeData
                // gives them.
                wsUchiwake.UchiwakeKaiList = this.getKaiHantei(inItmList);
                if (wsUchiwake.UchiwakeKaiList == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
                //労務判定情報取得
                wsUchiwake.UchiwakeRomuFlgList = this.getRomuHantei(inItmList);
                // The romu judgment uses the same key list as the kai judgment, so both results
                // cover the same uchiwake rows.
                if (wsUchiwake.UchiwakeRomuFlgList == null)
                {
                    //タスク実行失敗
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
            }
            // The group simulation is read only on request, and UchiwakeNo is passed as is, null
            // included.
            if (info.IsGetGroupSimulation == true)
            {
                wsUchiwake.GroupSimulationList = this.readGroupSimulationGamen(info.BukenNo, info.UchiwakeNo);
                // A null result stops the method with null, and the data gathered so far is
                // discarded.
                if (wsUchiwake.GroupSimulationList == null)
                {
                    //タスク実行失敗
                    this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.EXCEPTION);
                    // This failure sets the E010_GET_MEISAI_DATA.EXCEPTION status, while the other
                    // failures in this method set E010_GET_UCHIWAKE_DATA.EXCEPTION.
                    return this.returnResponse((WsUchiwakeData)null);
                }
            }
            // The success status is set only after every required step has passed.
            this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.TASK_SUCCEEDED);
            return this.returnResponse(wsUchiwake);
        }

        /// <summary>内訳明細（業者別見積） - データ取得</summary>
        /// <remarks>作成日：2017.02.10</remarks>
        /// <param name="info">物件No、内訳No</param>
        /// <returns>工程：取得済み会議書保存用データリスト</returns>
        public WsUchiwakeData GetGyoushabetsuUchiwakeData(WsUchiwakeSelect info)
        {
            // The flow matches GetUchiwakeData, with these differences: the info, detail, tekiyo
            // and baisu reads use the gyoushabetsu task helpers, the mode is fixed at 1, and there
            // is no KaisoKbn branch and no DALRIVOBiko task.
            WsUchiwakeData wsUchiwake = new WsUchiwakeData();
            // The tasks are collected untyped and converted to a typed array before starting, as
            // in GetUchiwakeData.
            ArrayList taskList = new ArrayList();

            //内訳情報取得
            taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeInfListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));

            //内訳明細情報取得
            taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeDetailListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));

            //内訳摘要情報取得
            taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeTekiyoListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));

            //内訳明細倍率情報取得
            taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeMeisaiBaisuTask(wsUchiwake, info.BukenNo, info.UchiwakeNo)));

            //内訳経費設定情報の取得
            if (info.IsGetUchiwakeKeihi == true)
            {
                // The keihi task is the same one GetUchiwakeData uses, so this result does not
                // come from the gyoushabetsu helpers.
                taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeKeihiListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));
            }

            //内訳名労務情報の取得
            if (info.IsGetUchiwakeRomu == true)
            {
                // The romu list likewise comes from the shared helper. Four to six tasks run in
                // total, depending on the two flags.
                taskList.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeRomuListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));
            }

            //タスク実行
            Task<SqlServerConstant.RETURN_VALUE>[] tasks = (Task<SqlServerConstant.RETURN_VALUE>[])taskList.ToArray(typeof(Task<SqlServerConstant.RETURN_VALUE>));
            // The tasks start cold here; each one must be started before WaitAll or the wait would
            // never end.
            foreach (var task in tasks)
            {
                if (task != null) { task.Start(); }
            }
            //すべてのタスクが終わるまで待機
            Task.WaitAll(tasks);
            //終了ステータスを確認
            foreach (var task in tasks)
            {
                // As in GetUchiwakeData, only an EXCEPTION result fails the call, and the first
                // one found ends the check.
                if (task != null && task.Result == SqlServerConstant.RETURN_VALUE.EXCEPTION)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
            }

            // The parent rows come from the regular uchiwake helpers, not the gyoushabetsu ones,
            // and only when UchiwakeNo is present.
            if (info.UchiwakeNo != null)
            {
                //親内訳情報
                wsUchiwake.OyaUchiwakeList = this.readUchiwakeInfList(info.BukenNo, (long)info.UchiwakeNo, (int)UchiwakeTableConstant.DELETE_FLAG.UN_DELETE);
                // A null result stops the call. An empty list is accepted.
                if (wsUchiwake.OyaUchiwakeList == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
                //親内訳明細情報
                wsUchiwake.OyaUchiwakeDetailList = this.readUchiwakeDetailList(info.BukenNo, (long)info.UchiwakeNo, (int)UchiwakeDetailTableConstant.DELETE_FLAG.UN_DELETE);
                // The parent detail read is checked the same way.
                if (wsUchiwake.OyaUchiwakeDetailList == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
            }

            //回判定情報取得
            List<UdtUchiwakemeisaiKaiJugde> inItmList = new List<UdtUchiwakemeisaiKaiJugde>();

            UdtUchiwakemeisaiKaiJugde item = null;
            // The keys come from UchiwakeList as filled by the gyoushabetsu info task, one key per
            // row.
            foreach (UdtIOUchiwakeInf data in wsUchiwake.UchiwakeList)
            {
                item = new UdtUchiwakemeisaiKaiJugde();
                item.BUKEN_NO = data.BUKEN_NO;
                item.UCHIWAKE_NO = data.UCHIWAKE_NO;
                inItmList.Add(item);
            }
            //回判定情報取得
            if (inItmList.Count > 0)
            {
                // Both judgments are skipped when there are no keys.
                wsUchiwake.UchiwakeKaiList = this.getKaiHantei(inItmList);
                if (wsUchiwake.UchiwakeKaiList == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
                //労務判定情報取得
                wsUchiwake.UchiwakeRomuFlgList = this.getRomuHantei(inItmList);
                // The romu judgment uses the same keys as the kai judgment.
                if (wsUchiwake.UchiwakeRomuFlgList == null)
                {
                    //タスク実行失敗
                    this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
            }
            // The group simulation is read only on request, and its failure sets the
            // E010_GET_MEISAI_DATA.EXCEPTION status.
            if (info.IsGetGroupSimulation == true)
            {
                wsUchiwake.GroupSimulationList = this.readGroupSimulationGamen(info.BukenNo, info.UchiwakeNo);
                if (wsUchiwake.GroupSimulationList == null)
                {
                    //タスク実行失敗
                    this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.EXCEPTION);
                    return this.returnResponse((WsUchiwakeData)null);
                }
            }
            // Success is reported only after every step above has passed.
            this.setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.TASK_SUCCEEDED);
            return this.returnResponse(wsUchiwake);
        }

    }
}
