/*
 * Reads the line items for one estimate breakdown by starting up to two read tasks in parallel and
 * waiting for them: one fills the main result and, when IsKaiMeisai is true and a MeisaiNo is
 * given, a second fills a separate set for that line item. If any read returns ERROR, or the
 * hierarchy judgement for the main rows comes back null, it sets the read-error status and returns
 * a null response. Otherwise it attaches the hierarchy judgements to the main result and appends
 * rows from the second set whose line-item numbers are not already present. It then returns the
 * merged result with a normal status.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using SYMETEC_SERVER_LIB.Constant;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積画面用のWebServiceクラス
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {

        /// <summary>
        /// 行者別明細情報取得を行います
        /// </summary>
        /// <param name="info">明細取得用のリクエストクラス</param>
        /// <returns></returns>
        public WsMeisaiData GetGyoushabetsuMeisaiDataInf(WsMeisaiSelect info)
        {
            //明細を読取る
            WsMeisaiData wsMeisai = new WsMeisaiData();
            // These values are copied into locals before the tasks are built, so each lambda reads
            // these copies rather than the request object.
            int? bukenNo = info.BukenNo;
            long? uchiwakeNo = info.UchiwakeNo;
            long? meisaiNo = info.MeisaiNo;
            int? cnt = info.MeisaiCount;
            // Receives only the rows read for the chosen MeisaiNo, and is kept apart from wsMeisai
            // so the two parallel reads never write to the same object.
            WsMeisaiData wsKai = new WsMeisaiData();
            //1つのサーバーへの通信にかかる時間をCoreを活用し、並列に処理することで短縮させる
            ArrayList readTaskList = new ArrayList();
            //すべての明細
            if (info.IsKaiMeisaiAll == true)
            {
                // IsKaiMeisaiAll takes priority over MeisaiShoriKbn and reads with the same
                // arguments as case 0.
                readTaskList.Add(new Task<RETURN_VALUE>(() => readGyoushabetsuMeisaiInfListTask(wsMeisai, bukenNo, uchiwakeNo, null, 2, 0, null)));
            }
            else
            {
                // If IsKaiMeisaiAll is not true, a null MeisaiShoriKbn makes .Value throw
                // InvalidOperationException, and a value outside 0 to 3 adds no task at all.
                switch (info.MeisaiShoriKbn.Value)
                {
                    //その他の場合
                    case 0:
                        readTaskList.Add(new Task<RETURN_VALUE>(() => readGyoushabetsuMeisaiInfListTask(wsMeisai, bukenNo, uchiwakeNo, null, 2, 0, null)));
                        break;
                    //全取の場合
                    case 1:
                        // Cases 1 to 3 pass 1 to the main read and 2 to the second read as the
                        // fifth argument. The sixth argument is 0, 1 or 2 for cases 1, 2 and 3,
                        // and cases 2 and 3 also pass the count.
                        readTaskList.Add(new Task<RETURN_VALUE>(() => readGyoushabetsuMeisaiInfListTask(wsMeisai, bukenNo, uchiwakeNo, null, 1, 0, null)));
                        if (info.IsKaiMeisai == true && info.MeisaiNo != null)
                        {
                            readTaskList.Add(new Task<RETURN_VALUE>(() => readGyoushabetsuMeisaiInfListTask(wsKai, bukenNo, uchiwakeNo, meisaiNo, 2, 0, null)));
                        }
                        break;
                    //部分取の場合
                    case 2:
                        readTaskList.Add(new Task<RETURN_VALUE>(() => readGyoushabetsuMeisaiInfListTask(wsMeisai, bukenNo, uchiwakeNo, null, 1, 1, cnt)));
                        if (info.IsKaiMeisai == true && info.MeisaiNo != null)
                        {
                            readTaskList.Add(new Task<RETURN_VALUE>(() => readGyoushabetsuMeisaiInfListTask(wsKai, bukenNo, uchiwakeNo, meisaiNo, 2, 1, cnt)));
                        }
                        break;
                    //部分取過不足の場合
                    case 3:
                        readTaskList.Add(new Task<RETURN_VALUE>(() => readGyoushabetsuMeisaiInfListTask(wsMeisai, bukenNo, uchiwakeNo, null, 1, 2, cnt)));
                        if (info.IsKaiMeisai == true && info.MeisaiNo != null)
                        {
                            readTaskList.Add(new Task<RETURN_VALUE>(() => readGyoushabetsuMeisaiInfListTask(wsKai, bukenNo, uchiwakeNo, meisaiNo, 2, 2, cnt)));
                        }
                        break;
                }
            }
            // Task.WaitAll needs a typed Task array, not the ArrayList.
            var readTasks = (Task<RETURN_VALUE>[])readTaskList.ToArray(typeof(Task<RETURN_VALUE>));
            //読み込みタスク群を並列で処理開始する
            foreach (var readTask in readTasks)
            {
                if (readTask != null)
                {
                    // Tasks made with new Task are created unstarted, so WaitAll would block
                    // forever on any task not started here.
                    readTask.Start();
                }
            }
            //全タスク群完了するまで待つ
            Task.WaitAll(readTasks);
            //もし読み込みに失敗していたらエラー処理を行い終了する
            //タスク群はきれいに失敗が終了しないと失敗として認識できないのでこの書き方
            foreach (var task in readTasks)
            {
                // Result is read only after WaitAll, so it does not block here. A task that throws
                // makes WaitAll throw an AggregateException before this check is reached.
                if (task != null && task.Result == RETURN_VALUE.ERROR)
                {
                    //状態設定：１
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF.READ_ERROR);
                    //戻り値設定
                    return returnResponse<WsMeisaiData>(null);
                }
            }
            //各明細からUdtUchiwakemeisaiKaiJugdeのListを作成
            List<UdtUchiwakemeisaiKaiJugde> kaiMeisai = new List<UdtUchiwakemeisaiKaiJugde>();
            UdtUchiwakemeisaiKaiJugde wkKai = null;
            // Keys are built only from the main rows, so rows merged in later from wsKai get no
            // hierarchy judgement.
            foreach (var meisai in wsMeisai.MeisaiList)
            {
                wkKai = new UdtUchiwakemeisaiKaiJugde();
                wkKai.BUKEN_NO = meisai.BUKEN_NO;
                wkKai.UCHIWAKE_NO = meisai.UCHIWAKE_NO;
                wkKai.MEISAI_NO = meisai.MEISAI_NO;
                kaiMeisai.Add(wkKai);
            }
            // With no main rows, getKaiHantei is not called and MeisaiKaiList is left unset.
            if (kaiMeisai.Count > 0) {
                //各明細の階層判定リストを取得する
                wsMeisai.MeisaiKaiList = getKaiHantei(kaiMeisai);
                if (wsMeisai.MeisaiKaiList == null)
                {
                    //状態設定：１
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF.READ_ERROR);
                    //戻り値設定
                    return returnResponse<WsMeisaiData>(null);
                }
            }
            //階層明細を読み込んだ場合
            if (info.IsKaiMeisai == true && meisaiNo != null)
            {
                //親明細削除指示がある場合
                if (info.IsOyaMeisaiRemove == true)
                {
                    // Drops the parent row itself; for example, with meisaiNo 5 and rows 5, 6 and
                    // 7, only 6 and 7 remain.
                    wsKai.MeisaiList = wsKai.MeisaiList.Where(A => A.MEISAI_NO != meisaiNo).ToArray();
                }
                // Collects the second set's numbers that also appear in the main rows.
                var removeNoList = wsKai.MeisaiList.Select(A => A.MEISAI_NO).Distinct().ToArray();
                List<long?> removeNoFinalList = new List<long?>();
                foreach (var kaiNo in removeNoList) {
                    var chkArr = wsMeisai.MeisaiList.Where(A => A.MEISAI_NO == kaiNo).ToArray();
                    if (chkArr.Count() > 0) {
                        removeNoFinalList.Add(kaiNo);
                    }
                }
                //取得済みの明細と重複しない明細を追加する
                var otherArr = wsKai.MeisaiList.Select(A => new
                {
                    A,
                    REJECT = removeNoFinalList.Where(B => A.MEISAI_NO == B.Value).DefaultIfEmpty().FirstOrDefault()
                }).Where(a => a.REJECT == null).Select(a => a.A).ToArray();
                // Rows whose number is in removeNoFinalList get a non-null REJECT and are filtered
                // out. For example, with main row 6 and second-set rows 6 and 7, only 7 is
                // appended after the main rows.
                wsMeisai.MeisaiList = wsMeisai.MeisaiList.Concat(otherArr).ToArray();
            }
            setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NORMAL);
            //戻り値設定
            return returnResponse<WsMeisaiData>(wsMeisai);
        }
    }
}
