/*
 * Assembles one WsMeisaiData for a single BukenNo/UchiwakeNo pair, with the WsMeisaiSelect flags
 * choosing which reads are made. Detail-list reads are queued as unstarted tasks, started together
 * and awaited. Then parent-plan rows, kai judgment, parent expense rows and the optional
 * sub-estimate vendor and group-simulation lists are read one after another. The tasks write into
 * two shared objects: wsMeisai, which is returned, and wsKai, a scratch holder whose kai rows are
 * merged into wsMeisai afterwards. The first task returning EXIST_ERROR or any later read
 * returning null sets the ERROR status and returns a null response; otherwise the status is
 * NORMAL.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積一覧検索
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region パブリック関数

        /// <summary>
        /// 行者別明細取得
        /// 作成日:2013/06/27
        /// </summary>
        /// <param name="info">読込情報</param>
        /// <returns>一覧データセット</returns>
        public WsMeisaiData GetGyoushabetsuMeisaiDataOther(WsMeisaiSelect info)
        {
            // 非同期メッセージ定義
            var tasks = new ArrayList();

            #region 明細情報取得

            // 子明細情報を取得するパラメータ
            var wsMeisai  = new WsMeisaiData();
            // The lambdas below capture these locals rather than info, and the locals are not
            // reassigned before the tasks run.
            var bukenNo   = info.BukenNo;
            var uchiwakeNo  = info.UchiwakeNo;
            var meisaiNo  = info.MeisaiNo;

            // Receives only the kai-type rows read for the requested MeisaiNo, so they do not
            // overwrite the MEISAI-type rows in wsMeisai before the merge step below.
            var wsKai = new WsMeisaiData();
            // Always queued. Each Task is built with its constructor, so it is created unstarted
            // and does nothing until the start loop.
            tasks.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuUchiwakeMeisaiBaisuTask(wsMeisai, bukenNo, uchiwakeNo, null)));


                // 案選択の行者別経費明細を取得
            if (info.IsGetMeisaiKohi == true && info.IsGetMeisaiKohi != null)
            {
                // A null flag counts as false here. When true, kai-type rows for the whole plan
                // are read straight into wsMeisai in one pass, and no merge is done later.
                if (info.IsKaiMeisaiAll == true && info.IsKaiMeisaiAll != null )
                {
                    // 経費明細を取得
                    tasks.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuKohiDetailListTask(wsMeisai, bukenNo, uchiwakeNo, null, (int)SCREEN_DATA_TYPE.KAI)));
                }
                else
                {
                    // 経費明細を取得（回を参照するので 2回回さなければ為らない）
                    tasks.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuKohiDetailListTask(wsMeisai, bukenNo, uchiwakeNo, null, (int)SCREEN_DATA_TYPE.MEISAI)));

                    // 回の見積明細選択状態で、明細Noを指定している場合は回の明細追加して情報を取得しておく
                    if (info.IsKaiMeisai != null && info.IsKaiMeisai == true && info.MeisaiNo != null)
                    {
                        // Queued only when IsKaiMeisai is true and MeisaiNo is set. This is the
                        // same condition the merge step tests, together with IsKaiMeisaiAll not
                        // being true.
                        tasks.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuKohiDetailListTask(wsKai, bukenNo, uchiwakeNo, meisaiNo, (int)SCREEN_DATA_TYPE.KAI)));
                    }
                }
            }

            // 案選択の行者別諸口明細を取得
            if (info.IsGetMeisaiIshikimono == true && info.IsGetMeisaiIshikimono != null)
            {
                if (info.IsKaiMeisaiAll == true && info.IsKaiMeisaiAll != null )
                {
                    // 諸口経費明細を取得
                    tasks.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuIshikiDetailListTask(wsMeisai, bukenNo, uchiwakeNo, null, (int)SCREEN_DATA_TYPE.KAI)));
                }
                else
                {
                    // 諸口経費明細を取得（回を参照するので 2回回さなければ為らない）
                    tasks.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuIshikiDetailListTask(wsMeisai, bukenNo, uchiwakeNo, null, (int)SCREEN_DATA_TYPE.MEISAI)));

                    // 回の見積明細選択状態で、明細Noを指定している場合は回の明細追加して情報を取得しておく
                    if (info.IsKaiMeisai != null && info.IsKaiMeisai == true && info.MeisaiNo != null)
                    {
                        // Same as the expense case above, but fills wsKai's Ishiki list for the
                        // given meisaiNo.
                        tasks.Add(new Task<SqlServerConstant.RETURN_VALUE>(() => readGyoushabetsuIshikiDetailListTask(wsKai, bukenNo, uchiwakeNo, meisaiNo, (int)SCREEN_DATA_TYPE.KAI)));
                    }
                }
            }

            // 全てのTaskが完了するまで待機
            var taskArray = (Task<SqlServerConstant.RETURN_VALUE>[])tasks.ToArray(typeof(Task<SqlServerConstant.RETURN_VALUE>));

            // Tasks made with the constructor must be started explicitly. Waiting on one that was
            // never started would block forever.
            foreach (var task in taskArray)
            {
                if (task != null)
                {
                    task.Start();
                }
            }

            // If any task throws, WaitAll raises an AggregateException, and this method does not
            // catch it.
            Task.WaitAll(taskArray);

            foreach (var task in taskArray)
            {
                
                // The first task reporting EXIST_ERROR ends the call with the ERROR status and a
                // null response, and the other results are discarded.
                if (task != null && task.Result == SqlServerConstant.RETURN_VALUE.EXIST_ERROR)
                {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERROR);
                    return returnResponse<WsMeisaiData>(null);
                }
            }
            #endregion
            #region 親・子案情報の取得
            // From here the reads are sequential and use info directly. A null result from any of
            // them is treated as failure.
            wsMeisai.OyaUchiwakeList = readGyoushabetsuUchiwakeInfList(info.BukenNo, info.UchiwakeNo, (int)EXCLUSION.NORMAL);

            if (wsMeisai.OyaUchiwakeList == null)
            {
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERROR);
                return returnResponse<WsMeisaiData>(null);
            }
            #endregion
            #region 親・案内容取得
            wsMeisai.OyaUchiwakeDetailList = readGyoushabetsuUchiwakeDetailList(info.BukenNo, info.UchiwakeNo, (int)EXCLUSION.NORMAL);

            if (wsMeisai.OyaUchiwakeDetailList == null)
            {
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERROR);
                return returnResponse<WsMeisaiData>(null);
            }
            #endregion
            #region 親・案回判定取得
            var bukenUchiwakeList = new List<UdtUchiwakemeisaiKaiJugde>();
            var bukenUchi = new UdtUchiwakemeisaiKaiJugde();
            bukenUchi.BUKEN_NO    = info.BukenNo;
            bukenUchi.UCHIWAKE_NO = info.UchiwakeNo;
            bukenUchiwakeList.Add(bukenUchi);
            // getKaiHantei takes a list, but it is given exactly one entry for the requested pair.
            wsMeisai.OyaUchiwakeKaiList = getKaiHantei(bukenUchiwakeList);

            if (wsMeisai.OyaUchiwakeKaiList == null)
            {
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERROR);
                return returnResponse<WsMeisaiData>(null);
            }
            #endregion
            #region 親・案費用::行者単位の合計の場合取得

            // Skipped when no parent rows exist, leaving OyaUchiwakeKeihiList unset.
            if (wsMeisai.OyaUchiwakeList.Count() > 0)
            {
                // The read is keyed by the first parent row's OYA_UCHIWAKE_NO. The filter below
                // then keeps only rows for that same row's UCHIWAKE_NO. Example: first row OYA 5,
                // UCHIWAKE 7 reads plan 5's rows and keeps those with UCHIWAKE_NO 7.
                wsMeisai.OyaUchiwakeKeihiList = readGyoushabetsuUchiwakeKeihiList(info.BukenNo, wsMeisai.OyaUchiwakeList.First().OYA_UCHIWAKE_NO, (int)EXCLUSION.NORMAL);

                if (wsMeisai.OyaUchiwakeKeihiList == null)
                {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERROR);
                    return returnResponse<WsMeisaiData>(null);
                }

                wsMeisai.OyaUchiwakeKeihiList = wsMeisai.OyaUchiwakeKeihiList.Where(A => A.UCHIWAKE_NO == wsMeisai.OyaUchiwakeList.First().UCHIWAKE_NO).ToList();
            }
            #endregion
            #region 回・経費明細情報の取得
            // Runs only when the kai reads into wsKai were queued, so wsKai's lists have been
            // filled.
            if (info.IsKaiMeisai != null && info.IsKaiMeisai == true && info.MeisaiNo != null && info.IsKaiMeisaiAll != true)
            {
                if (info.IsGetMeisaiKohi != null && info.IsGetMeisaiKohi == true)
                {
                    if (info.IsOyaMeisaiRemove != null && info.IsOyaMeisaiRemove == true)
                    {
                        // With IsOyaMeisaiRemove set, rows for the requested MeisaiNo itself are
                        // dropped from the kai rows before merging.
                        wsKai.KohiDetailList = wsKai.KohiDetailList.Where(A => A.MEISAI_NO != meisaiNo).ToArray();
                    }

                    // Collects the distinct MEISAI_NO values from the kai rows that already occur
                    // in wsMeisai. Those numbers are then not appended again.
                    var removeNos = wsKai.KohiDetailList.Select(A => A.MEISAI_NO).Distinct().ToArray();
                    var removeNoList = new List<long?>();

                    foreach (var kaiNo in removeNos)
                    {
                        var list = wsMeisai.KohiDetailList.Where(A => A.MEISAI_NO == kaiNo).ToArray();

                        if (list.Count() > 0)
                        {
                            removeNoList.Add(kaiNo);
                        }
                    }

                    // A left-join pattern: DefaultIfEmpty yields a null B for a kai row whose
                    // number is not in removeNoList, and only those rows are appended. Because
                    // removeNoList holds no duplicates, each kai row appears at most once.
                    // Example: wsMeisai has 1 and 2, wsKai has 2, 3, 3; removeNoList is [2], so
                    // both rows numbered 3 are appended.
                    wsMeisai.KohiDetailList = wsMeisai.KohiDetailList.Concat(
                        wsKai.KohiDetailList.SelectMany(A => removeNoList.Where(C => A.MEISAI_NO == C.Value).DefaultIfEmpty(), (A, B) => new { A, B })
                         .Where(a => !a.B.HasValue)
                         .Select(a => a.A))
                        .ToArray();
                }

                // The same removal and merge, applied to the Ishiki detail lists.
                if (info.IsGetMeisaiIshikimono != null && info.IsGetMeisaiIshikimono == true)
                {
                    if (info.IsOyaMeisaiRemove != null && info.IsOyaMeisaiRemove == true)
                    {
                        wsKai.IshikiDetailList = wsKai.IshikiDetailList.Where(A => A.MEISAI_NO != meisaiNo).ToArray();
                    }

                    var removeNos = wsKai.IshikiDetailList.Select(A => A.MEISAI_NO).Distinct().ToArray();
                    var removeNoList = new List<long?>();

                    foreach (var kaiNo in removeNos)
                    {
                        var list = wsMeisai.IshikiDetailList.Where(A => A.MEISAI_NO == kaiNo).ToArray();

                        if (list.Count() > 0)
                        {
                            removeNoList.Add(kaiNo);
                        }
                    }

                    wsMeisai.IshikiDetailList = wsMeisai.IshikiDetailList.Concat(
                        wsKai.IshikiDetailList.SelectMany(A => removeNoList.Where(C =>  A.MEISAI_NO == C.Value).DefaultIfEmpty(), (A, B) => new { A, B })
                         .Where(a => !a.B.HasValue)
                         .Select(a => a.A))
                        .ToArray();
                }
            }
            #endregion

            #region 下見積業者情報を取得する

            // Optional read. When requested, a null result fails the whole call even though the
            // detail data was already assembled.
            if (info.IsShtaMitsumoriGyosha != null && info.IsShtaMitsumoriGyosha == true)
            {
                wsMeisai.ShitaMitsumoriGyoshaList = readShitamitsumoriTorokuInf(info.BukenNo, info.UchiwakeNo);
                if (wsMeisai.ShitaMitsumoriGyoshaList == null)
                {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERROR);
                    return returnResponse<WsMeisaiData>(null);
                }               
            }
            #endregion

            #region グループ分けシミュレーション情報を取得する

            // Optional read, with the same failure rule as the vendor list.
            if (info.IsGetGroupSimulation != null && info.IsGetGroupSimulation == true)
            {
                wsMeisai.GroupSimulationList = readGroupSimulationGamen(info.BukenNo, info.UchiwakeNo);
                if (wsMeisai.GroupSimulationList == null)
                {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERROR);
                    return returnResponse<WsMeisaiData>(null);
                }
            }
            #endregion
            // Reached only after every requested read has succeeded.
            setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NORMAL);
            return returnResponse<WsMeisaiData>(wsMeisai);
        }
        #endregion

    }
}
