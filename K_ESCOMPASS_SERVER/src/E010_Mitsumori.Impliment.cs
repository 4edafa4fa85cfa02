/*
 * Gathers estimate breakdown data for service callers. GetGyoushabetsuUchiwakeDataForExcel starts
 * four to six reader tasks in parallel, all handed one shared WsUchiwakeData, and waits for them
 * all. It then reads the parent lists, then the kai and romu judgments keyed by the rows in
 * UchiwakeList, then the optional group simulation, one step after another. Any failed step sets a
 * read-error status and returns a null response. GetUchiwakeInfData reads one breakdown record and
 * returns only its first row.
 */
using System.Collections;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Linq;
using Constant = K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積TOP
    /// </summary>
    public partial class E010_Mitsumori : Base.KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// 業者別内訳書出力情報を取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public WsUchiwakeData GetGyoushabetsuUchiwakeDataForExcel(WsUchiwakeSelect info)
        {
            // Every parallel task gets this same instance, and the later sequential steps add
            // their lists to it, so it is the single result object returned on success.
            var wsUchiwake = new WsUchiwakeData();

            // Tasks made with the Task constructor are created unstarted, so nothing runs until
            // the start loop below.
            var arrTask = new ArrayList
            {
                new System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeInfListTaskForExcel(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)),
                new System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeDetailListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)),
                new System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeTekiyoListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)),
                new System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeMeisaiBaisuTask(wsUchiwake, info.BukenNo, info.UchiwakeNo)),
            };

            // パラメータに値があれば、実行するタスクを追加する。
            if (info.IsGetUchiwakeKeihi == true)
                arrTask.Add(new System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeKeihiListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));
            // The two optional readers are added only when their flags are true, so the list holds
            // four, five or six tasks.
            if (info.IsGetUchiwakeRomu == true)
                arrTask.Add(new System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE>(() => readUchiwakeRomuListTask(wsUchiwake, info.BukenNo, info.UchiwakeNo, 1)));

            // ArrayList.ToArray with an element type returns a typed array, which Task.WaitAll
            // needs; the cast holds because every element added is this task type.
            var arrayOfTask = (System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE>[])arrTask.ToArray(typeof(System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE>));
            // Each task must be started here, because WaitAll on a task that was never started
            // would block forever.
            foreach (System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE> task in arrayOfTask)
            {
                if (task != null)
                    task.Start();
            }

            // 全ての処理が終わるまで待つ
            System.Threading.Tasks.Task.WaitAll(arrayOfTask);

            // 結果確認
            foreach (System.Threading.Tasks.Task<SqlServerConstant.RETURN_VALUE> result in arrayOfTask)
            {
                // Results are checked only after every task has finished, and the first NG ends
                // the whole call, so data that other tasks already wrote is discarded.
                if (result != null && result.Result == SqlServerConstant.RETURN_VALUE.NG)
                {
                    // The error status is set before returnResponse, which then sends a typed
                    // null.
                    setStatus(Constant.ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.DATA_REED_ERR);
                    return returnResponse((WsUchiwakeData)null);
                }
            }

            // 親内訳書を取得
            if (info.UchiwakeNo != null)
            {
                // 親内訳書情報一覧
                wsUchiwake.OyaUchiwakeList = (readUchiwakeInfList(info.BukenNo, info.UchiwakeNo, 0));
                // Only a null list counts as a failure here, so an empty parent list still lets
                // the call go on.
                if (wsUchiwake.OyaUchiwakeList == null)
                {
                    setStatus(Constant.ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.DATA_REED_ERR);
                    return returnResponse((WsUchiwakeData)null);
                }

                // 親内訳書明細一覧
                wsUchiwake.OyaUchiwakeDetailList = (readUchiwakeDetailList(info.BukenNo, info.UchiwakeNo, 0));
                // A null detail list fails the call even if the parent info list was read.
                if (wsUchiwake.OyaUchiwakeDetailList == null)
                {
                    setStatus(Constant.ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.DATA_REED_ERR);
                    return returnResponse((WsUchiwakeData)null);
                }
            }

            // *************************************************************
            // 回判定・労務費有無判定
            // *************************************************************
            var wkSrch = new System.Collections.Generic.List<UdtUchiwakemeisaiKaiJugde>();
            // One search key is built per breakdown row, with only BUKEN_NO and UCHIWAKE_NO
            // filled, so three rows give three keys.
            UdtUchiwakemeisaiKaiJugde w_Search = null;

            // 内訳情報からデータを取得
            foreach (var uchiwake in wsUchiwake.UchiwakeList)
            {
                w_Search = new UdtUchiwakemeisaiKaiJugde();
                w_Search.BUKEN_NO = uchiwake.BUKEN_NO;
                w_Search.UCHIWAKE_NO = uchiwake.UCHIWAKE_NO;
                wkSrch.Add(w_Search);
            }

            // When UchiwakeList is empty, both judgments are skipped and their lists stay unset,
            // yet the call can still reach success.
            if (wkSrch.Count > 0)
            {
                // 回判定
                wsUchiwake.UchiwakeKaiList = getKaiHantei(wkSrch);

                // getKaiHantei signals failure with null, and the call stops before the romu
                // judgment runs.
                if (wsUchiwake.UchiwakeKaiList == null)
                {
                    setStatus(Constant.ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.DATA_REED_ERR);
                    return returnResponse((WsUchiwakeData)null);
                }

                // 労務費有無判定
                wsUchiwake.UchiwakeRomuFlgList = getRomuHantei(wkSrch);

                // A null romu list fails the call after the kai list has already been stored.
                if (wsUchiwake.UchiwakeRomuFlgList == null)
                {
                    setStatus(Constant.ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.DATA_REED_ERR);
                    return returnResponse((WsUchiwakeData)null);
                }
            }

            // *************************************************************
            // 集計表
            // *************************************************************
            if (info.IsGetGroupSimulation == true)
            {
                // 集計表取得
                wsUchiwake.GroupSimulationList = readGroupSimulationGamen(info.BukenNo, info.UchiwakeNo);

                // The group simulation is read only when its flag is true, and a null result ends
                // the call.
                if (wsUchiwake.GroupSimulationList == null)
                {
                    setStatus(Constant.ServiceStatusConstant.E010_GET_MEISAI_DATA.DATA_REED_ERR);
                    return returnResponse((WsUchiwakeData)null);
                }
            }

            // The success status is set only after every required and requested read has passed
            // its check.
            setStatus(Constant.ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.SUCCESS);
            return returnResponse(wsUchiwake);
        }

        /// <summary>
        /// 内訳情報を取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public UdtIOUchiwakeInf GetUchiwakeInfData(WsUchiwakeSelect prm)
        {
            // The same read with 0 as the last argument is used for the parent list in the method
            // above.
            var w_UchiwakeList = readUchiwakeInfList(prm.BukenNo, prm.UchiwakeNo, 0);

            // Unlike the parent read above, an empty list is also an error here, not only a null
            // one.
            if (w_UchiwakeList == null || w_UchiwakeList.Count() == 0)
            {
                setStatus(Constant.ServiceStatusConstant.E010_GET_UCHIWAKE_INF_DATA.DATA_REED_ERR);
                return returnResponse((UdtIOUchiwakeInf)null);
            }

            setStatus(Constant.ServiceStatusConstant.E010_GET_UCHIWAKE_INF_DATA.SUCCESS);
            // If several rows come back, only the first is returned; for example, with two rows
            // the second is dropped.
            return returnResponse(w_UchiwakeList.First());
        }
    }
}
