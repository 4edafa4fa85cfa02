/*
 * Assembles the detail data for one breakdown (BukenNo, UchiwakeNo) in a single service call. It
 * first collects unstarted read tasks, starts them together, waits for all of them and returns an
 * error if any reports FAIL. These tasks fill either wsMeisai, the response object, or wsKai, a
 * second container for one meisai's rows. Parent breakdown info, its details, the kai judgement
 * and expenses are then read one after another. Rows from wsKai are merged into wsMeisai, and
 * optional subcontractor and group simulation lists are added. Every failure sets the same error
 * status and returns a null response; success sets the normal-end status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;


namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// AS-E010
    /// 明細取得
    /// </summary>
    public partial class E010_Mitsumori : K_ESCOMPASS_SERVER.Base.KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        ///明細を取得
        /// </summary>
        /// <param name="info">読み込むデータを指定するObject</param>
        /// <returns>取得した明細情報データ</returns>
        public WsMeisaiData GetMeisaiDataOther(WsMeisaiSelect info)
        {
            // Several of the tasks below write into this same object while running at the same
            // time, and it is what gets returned on success.
            WsMeisaiData wsMeisai = new WsMeisaiData();

            //parallel処理 START
            WsMeisaiData wsKai = new WsMeisaiData();
            // Tasks are created unstarted so they can all be collected here first. They are then
            // started together and awaited as one array; only Task<RETURN_VALUE> items are added,
            // so the typed ToArray cast below holds.
            ArrayList taskList = new ArrayList();
            taskList.Add(new Task<RETURN_VALUE>(() =>
             {
                 // The breakdown read is always queued. Passing null as the meisai number reads
                 // for the whole breakdown, not one meisai.
                 return this.readUchiwakeMeisaiBaisuTask(wsMeisai, info.BukenNo, info.UchiwakeNo, null);
             }));
            // When IsKaiMeisaiAll is true, a single read with mode 2 takes the place of both the
            // mode 1 read and the per-meisai read into wsKai.
            if (info.IsGetMeisaiKohi == true)
            {
                if (info.IsKaiMeisaiAll == true)
                {
                    taskList.Add(new Task<RETURN_VALUE>(() =>
                    {
                        return this.readKohiDetailListTask(wsMeisai, info.BukenNo, info.UchiwakeNo, null, 2);
                    }));
                }
                else
                {
                    taskList.Add(new Task<RETURN_VALUE>(() =>
                    {
                        return this.readKohiDetailListTask(wsMeisai, info.BukenNo, info.UchiwakeNo, null, 1);
                    }));

                    // This read targets wsKai, not wsMeisai, so its rows can be filtered before
                    // merging. The condition matches the merge block further down.
                    if (info.IsKaiMeisai == true && info.MeisaiNo != null)
                    {
                        taskList.Add(new Task<RETURN_VALUE>(() =>
                        {
                            // The requested MeisaiNo is passed here, unlike the other reads, which
                            // pass null.
                            return this.readKohiDetailListTask(wsKai, info.BukenNo, info.UchiwakeNo, info.MeisaiNo, 2);
                        }));
                    }
                }
            }

            if (info.IsGetMeisaiIshikimono == true)
            {
                if (info.IsKaiMeisaiAll == true)
                {
                    taskList.Add(new Task<RETURN_VALUE>(() =>
                    {
                        return this.readIshikiDetailListTask(wsMeisai, info.BukenNo, info.UchiwakeNo, null, 2);
                    }));
                }
                else
                {
                    taskList.Add(new Task<RETURN_VALUE>(() =>
                    {
                        return this.readIshikiDetailListTask(wsMeisai, info.BukenNo, info.UchiwakeNo, null, 1);
                    }));

                    // Same split as for Kohi: the per-meisai Ishiki read fills wsKai for the later
                    // merge.
                    if (info.IsKaiMeisai == true && info.MeisaiNo != null)
                    {
                        taskList.Add(new Task<RETURN_VALUE>(() =>
                        {
                            return this.readIshikiDetailListTask(wsKai, info.BukenNo, info.UchiwakeNo, info.MeisaiNo, 2);
                        }));
                    }
                }

            }

            //parallel処理
            Task<RETURN_VALUE>[] readTask = (Task<RETURN_VALUE>[])taskList.ToArray(typeof(Task<RETURN_VALUE>));
            foreach (Task<RETURN_VALUE> task in readTask)
            {
                if (task != null)
                {
                    // No task runs before this loop, so nothing writes into wsMeisai or wsKai
                    // until every read has been queued.
                    task.Start();
                }
            }

            // 終了まで待つ
            Task.WaitAll(readTask);

            foreach (Task<RETURN_VALUE> task in readTask)
            {
                if (task != null)
                {
                    // Results are checked only after every task has finished. One FAIL discards
                    // all gathered data, even if the other reads succeeded.
                    if (task.Result == RETURN_VALUE.FAIL)
                    {
                        this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.E010_ERR_GET_MEISAI);
                        return this.returnResponse<WsMeisaiData>(null);
                    }
                }
            }
            //parallel処理 END

            // 訳概要取得
            wsMeisai.OyaUchiwakeList = this.readUchiwakeInfList(info.BukenNo, info.UchiwakeNo, 0);
            // A null list signals a failed read. An empty list is accepted but skips the expense
            // step below.
            if (wsMeisai.OyaUchiwakeList == null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.E010_ERR_GET_MEISAI);
                return this.returnResponse<WsMeisaiData>(null);
            }

            // 訳明細取得
            wsMeisai.OyaUchiwakeDetailList = this.readUchiwakeDetailList(info.BukenNo, info.UchiwakeNo, 0);
            if (wsMeisai.OyaUchiwakeDetailList == null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.E010_ERR_GET_MEISAI);
                return this.returnResponse<WsMeisaiData>(null);
            }

            // 解出力判断
            List<UdtUchiwakemeisaiKaiJugde> pend = new List<UdtUchiwakemeisaiKaiJugde>();
            // The kai judgement takes a list of keys; here it holds just the one requested
            // breakdown.
            UdtUchiwakemeisaiKaiJugde rend = new UdtUchiwakemeisaiKaiJugde();
            rend.BUKEN_NO = info.BukenNo;
            rend.UCHIWAKE_NO = info.UchiwakeNo;
            pend.Add(rend);

            wsMeisai.OyaUchiwakeKaiList = this.getKaiHantei(pend);
            if (wsMeisai.OyaUchiwakeKaiList == null)
            {
                this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.E010_ERR_GET_MEISAI);
                return this.returnResponse<WsMeisaiData>(null);
            }

            // 経費情報取得
            if (wsMeisai.OyaUchiwakeList.Count() > 0)
            {
                // Expenses are read using the first parent row's OYA_UCHIWAKE_NO, so only that
                // first row drives this lookup.
                wsMeisai.OyaUchiwakeKeihiList = this.readUchiwakeKeihiList(info.BukenNo, wsMeisai.OyaUchiwakeList.First().OYA_UCHIWAKE_NO, 0);
                if (wsMeisai.OyaUchiwakeKeihiList == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.E010_ERR_GET_MEISAI);
                    return this.returnResponse<WsMeisaiData>(null);
                }
                // The list is narrowed to entries whose UCHIWAKE_NO equals the first parent row's
                // UCHIWAKE_NO. Entries for sibling breakdowns under the same parent are dropped.
                wsMeisai.OyaUchiwakeKeihiList = wsMeisai.OyaUchiwakeKeihiList.Where(A => A.UCHIWAKE_NO == wsMeisai.OyaUchiwakeList.First().UCHIWAKE_NO).ToList();
            }

            if (info.IsKaiMeisai == true && info.MeisaiNo != null)
            {
                if (info.IsGetMeisaiKohi == true)
                {
                    // 同一明細解を除外
                    if (info.IsOyaMeisaiRemove == true)
                    {
                        // The requested meisai's own rows are removed from the wsKai rows before
                        // merging.
                        wsKai.KohiDetailList = wsKai.KohiDetailList.Where(A => A.MEISAI_NO != info.MeisaiNo).ToArray();
                    }

                    // This collects the distinct meisai numbers in wsKai that already appear in
                    // wsMeisai, so those rows are not added twice.
                    long?[] kaiNo = wsKai.KohiDetailList.Select(A => A.MEISAI_NO).Distinct().ToArray();
                    List<long?> removeNoList = new List<long?>();
                    foreach(var A in kaiNo)
                    {
                        UdtIOKohiDetail[] lstAry = wsMeisai.KohiDetailList.Where(B => B.MEISAI_NO == A).ToArray();
                        if (lstAry.Count() > 0)
                        {
                            removeNoList.Add(A);
                        }
                    }
                    // This left join keeps only wsKai rows with no matching number in
                    // removeNoList. For example, wsKai numbers 5, 5, 7 with wsMeisai holding 7
                    // gives removeNoList [7], so both rows numbered 5 are kept.
                    UdtIOKohiDetail[] ary = wsKai.KohiDetailList.SelectMany(A => removeNoList.Where(C => A.MEISAI_NO == C.Value).DefaultIfEmpty(), (A, B) => new { A, B }).Where(a => a.B == null).Select(a => a.A).ToArray();

                    // The existing wsMeisai rows stay first, and the surviving wsKai rows are
                    // appended after them.
                    wsMeisai.KohiDetailList = wsMeisai.KohiDetailList.Concat(ary).ToArray();
                }

                if (info.IsGetMeisaiIshikimono == true)
                {
                    // 同一明細解を除外
                    if (info.IsOyaMeisaiRemove == true)
                    {
                        wsKai.IshikiDetailList = wsKai.IshikiDetailList.Where(A => A.MEISAI_NO != info.MeisaiNo).ToArray();
                    }

                    // Same duplicate removal as the Kohi block, applied to the Ishiki rows.
                    long?[] kaiNoI = wsKai.IshikiDetailList.Select(A => A.MEISAI_NO).Distinct().ToArray();
                    List<long?> removeNoListI = new List<long?>();
                    foreach (var A in kaiNoI)
                    {
                        UdtIOIshikiDetail[] lstAry = wsMeisai.IshikiDetailList.Where(B => B.MEISAI_NO == A).ToArray();
                        if (lstAry.Count() > 0)
                        {
                            removeNoListI.Add(A);
                        }
                    }
                    // Rows whose meisai number is already in wsMeisai's Ishiki list are excluded,
                    // and the rest are kept in their wsKai order.
                    UdtIOIshikiDetail[] ary2 = wsKai.IshikiDetailList.SelectMany(A => removeNoListI.Where(C => A.MEISAI_NO == C.Value).DefaultIfEmpty(), (A, B) => new { A, B }).Where(a => a.B == null).Select(a => a.A).ToArray();

                    wsMeisai.IshikiDetailList = wsMeisai.IshikiDetailList.Concat(ary2).ToArray();
                }
            }

            // The optional reads run one after another after the parallel phase. A null result
            // from either one aborts the call, even though earlier data was already gathered.
            if (info.IsShtaMitsumoriGyosha == true)
            {
                // 下請見積り業者情報取得
                wsMeisai.ShitaMitsumoriGyoshaList = this.readShitamitsumoriTorokuInf(info.BukenNo, info.UchiwakeNo);
                if (wsMeisai.ShitaMitsumoriGyoshaList == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.E010_ERR_GET_MEISAI);
                    return this.returnResponse<WsMeisaiData>(null);
                }
            }

            if (info.IsGetGroupSimulation == true)
            {
                wsMeisai.GroupSimulationList = this.readGroupSimulationGamen(info.BukenNo, info.UchiwakeNo);
                if (wsMeisai.GroupSimulationList == null)
                {
                    this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.E010_ERR_GET_MEISAI);
                    return this.returnResponse<WsMeisaiData>(null);
                }
            }

            // The normal-end status is set only after every requested part has been read without a
            // null or FAIL result.
            this.setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.E010_NORMAL_END);
            return this.returnResponse<WsMeisaiData>(wsMeisai);
        }
    }
}
