/*
 * Fetches the detail rows for one property and breakdown in one of several modes, and can add
 * child rows and split the result into pages. The method queues one or two unstarted query tasks
 * that fill wsMeisai and wsKai through ref arguments, then starts them together and waits for all
 * of them. If any task returns NG, it sets an error status and returns no data. Otherwise it can
 * append rows from wsKai to wsMeisai, and in mode 3 it returns one page of rows sorted by detail
 * number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_SERVER_LIB.Constant;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積登録用WebServiceクラス
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// 業者別明細データ詳細情報を取得する。
        /// </summary>
        /// <param name="info">明細データ抽出条件情報を格納した階層型共通データ格納クラス</param>
        public WsMeisaiData GetGyoushabetsuMeisaiDataDetail(WsMeisaiSelect info)
        {
            #region 新規-本来の処理処理

            //作成処理結果データを取得するための変数を宣言
            WsMeisaiData wsMeisai = new WsMeisaiData();

            int? bukenNo = info.BukenNo;
            long? uchiwakeNo = info.UchiwakeNo;
            long? meisaiNo = info.MeisaiNo;
            int? cnt = info.MeisaiCount;
            WsMeisaiData wsKai = new WsMeisaiData();

            // The default is 3, and it becomes 0 when IsShtaMitsumoriGyosha is true. Only the
            // all-details query on the IsKaiMeisaiAll path uses this value.
            int? taishoMototei = 3;
            if (info.IsShtaMitsumoriGyosha == true)
            {
                taishoMototei = 0;
            }

            // The tasks are created with new Task and are not started yet. This lets every query
            // be queued before the loop below starts them together.
            var sqlThreadList = new ArrayList();

            if (info.IsKaiMeisaiAll == true)
            {
                sqlThreadList.Add(new Task<RETURN_VALUE>(() => ExecGetAllMeisaiDataBUS(
                    bukenNo, uchiwakeNo, meisaiNo, cnt, taishoMototei, ref wsMeisai)));
            }
            else
            {
                // MeisaiShoriKbn must have a value, because .Value throws when it is null. A value
                // other than 0 to 3 queues no task.
                switch (info.MeisaiShoriKbn.Value)
                {
                    case 0: // 通常の場合
                        sqlThreadList.Add(new Task<RETURN_VALUE>(() => ExecGetMitsumoriMeisaiDataBUS(
                            bukenNo, uchiwakeNo, cnt, ref wsMeisai)));
                        break;

                    case 1: // 内訳明細の場合

                        sqlThreadList.Add(new Task<RETURN_VALUE>(() => ExecGetUchiwakeMeisaiDataBUS(
                            bukenNo, uchiwakeNo, ref wsMeisai)));

                        // This second task writes only to wsKai, so it can run at the same time as
                        // the first task, which writes to wsMeisai.
                        if (info.IsKaiMeisai == true && info.MeisaiNo != null)
                        {
                            // 回明細の場合
                            sqlThreadList.Add(new Task<RETURN_VALUE>(() => ExecGetMitsumoriMeisaiDataBUS(
                                bukenNo, uchiwakeNo, cnt, ref wsKai)));
                        }

                        break;

                    case 2: // 受注データ用明細の場合

                        sqlThreadList.Add(new Task<RETURN_VALUE>(() => ExecGetJuchuuDataBUS(
                            bukenNo, uchiwakeNo, ref wsMeisai)));

                        if (info.IsKaiMeisai == true && info.MeisaiNo != null)
                        {
                            // 回明細の場合
                            sqlThreadList.Add(new Task<RETURN_VALUE>(() => ExecGetMitsumoriMeisaiDataBUS(
                                bukenNo, uchiwakeNo, null, ref wsKai)));
                        }

                        break;

                    case 3: // 見積・受注マージ用明細の場合

                        sqlThreadList.Add(new Task<RETURN_VALUE>(() => ExecGetMitsumoriMeisaiWithJuchuuDataBUS(
                            bukenNo, uchiwakeNo, cnt, ref wsMeisai)));

                        if (info.IsKaiMeisai == true && info.MeisaiNo != null)
                        {
                            // 回明細の場合
                            sqlThreadList.Add(new Task<RETURN_VALUE>(() => ExecGetJuchuuMeisaiDataBUS(
                                bukenNo, uchiwakeNo, null, ref wsKai)));
                        }

                        break;
                }
            }

            // Converts the untyped list into a Task<RETURN_VALUE> array so it can be passed to
            // Task.WaitAll.
            Task<RETURN_VALUE>[] task = sqlThreadList.ToArray(typeof(Task<RETURN_VALUE>)) as Task<RETURN_VALUE>[];
            foreach (Task<RETURN_VALUE> t in task)
            {
                if (t != null)
                {
                    t.Start();
                }
            }
            // If a task throws instead of returning a value, WaitAll rethrows the error as an
            // AggregateException.
            Task.WaitAll(task);
            foreach (Task<RETURN_VALUE> t in task)
            {
                // One NG result from any query cancels the whole response, even if the other query
                // succeeded.
                if (t != null && t.Result == RETURN_VALUE.NG)
                {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL.DATA_SELECT_NG);
                    return returnResponse<WsMeisaiData>(null);
                }
            }

            // Uses the meisaiNo copied earlier, so this check matches the condition under which
            // the wsKai task was queued.
            if (info.IsKaiMeisai == true && meisaiNo != null)
            {
                if (info.IsOyaMeisaiRemove == true)
                {
                    // Removes the rows whose parent is the requested detail itself. Equals treats
                    // two null parent numbers as equal.
                    wsKai.MeisaiDetailList = wsKai.MeisaiDetailList.Where(
                        item => !Equals(item.OYA_MEISAI_NO, meisaiNo)).ToArray();
                }

                // 明細データ一覧詳細情報クラスにある親明細番号を参照ながら、
                // 親子関係の明細集合を取得する
                long?[] kaiNoList = wsKai.MeisaiDetailList.Select(
                        item => item.OYA_MEISAI_NO).Distinct().ToArray();
                List<long?> removeNoList = new List<long?>();
                // Keeps only the parent numbers that also appear as a parent in wsMeisai. For
                // example, if wsKai has parents {10, 20} and wsMeisai has a row with parent 20,
                // removeNoList becomes {20}.
                foreach (var kaiNo in kaiNoList)
                {
                    UdtIOMeisaiDetail[] dbExistList = wsMeisai.MeisaiDetailList.Where(
                        item => Equals(item.OYA_MEISAI_NO, kaiNo)).ToArray();
                    if (dbExistList.Count() > 0)
                    {
                        removeNoList.Add(kaiNo);
                    }
                }

                // The cross join with removeNoList keeps the wsKai rows whose parent is in that
                // list, such as every row under parent 20. Each row appears at most once, because
                // kaiNoList was made distinct.
                var temp = wsKai.MeisaiDetailList.SelectMany(
                    item => removeNoList,
                    (item1, item2) => new { item1, item2 })
                    .Where(item => Equals(item.item1.OYA_MEISAI_NO, item.item2)).Select(item => item.item1).ToArray();

                wsMeisai.MeisaiDetailList =
                    wsMeisai.MeisaiDetailList.Concat(temp).ToArray();
            }

            // This count is taken before paging, so it covers the full merged set.
            int totalCount = wsMeisai.MeisaiDetailList.Count();

            if (info.MeisaiShoriKbn.Value == 3)
            {
                // If MeisaiMaxCount is null, this comparison is false and no paging happens. If
                // every row fits in one page, IsMeisaiShutokuUnfinished is left unchanged.
                if (totalCount > info.MeisaiMaxCount)
                {
                    // RequestTimes is a zero-based page index. For example, with 250 rows, a page
                    // size of 100 and RequestTimes 1, start is 100 and end is 200. The flag is set
                    // to true because 250 > 200, and the rows at positions 100 to 199 are
                    // returned.
                    int start = (info.RequestTimes.Value * info.MeisaiMaxCount.Value);
                    int end = start + info.MeisaiMaxCount.Value;
                    wsMeisai.IsMeisaiShutokuUnfinished = totalCount > end;
                    wsMeisai.MeisaiDetailList = wsMeisai.MeisaiDetailList.OrderBy(item => item.MEISAI_NO).Select(
                        (item, index) => new { index = index, item = item })
                        .ToDictionary(item => item.index, item => item.item)
                        .Where(item => (item.Key >= start && item.Key < end)).Select(item => item.Value);
                }
            }
            // The NORMAL status is reached only when no query returned NG.
            setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL.NORMAL);
            return returnResponse<WsMeisaiData>(wsMeisai);
            #endregion
        }
    }
}
