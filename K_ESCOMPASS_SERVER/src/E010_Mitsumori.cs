/*
 * Reads estimate detail rows and their supplementary remark rows for web service callers.
 * GetMeisaiDataInf builds one or two read tasks from the request flags and MeisaiShoriKbn, then
 * starts them and waits for all of them. If any task reports FAIL, it sets an error status and
 * passes null to returnResponse. Otherwise it sends the key columns of the rows it read to
 * getKaiHantei to fill MeisaiKaiList, and can append rows from a second read that the main list
 * lacks. GetMeisaiDALRIVOBiko follows the same start, wait and check pattern with a single read
 * task.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_SERVER_LIB.Constant;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER {
    /// <summary>
    /// 見積データに関する処理を行うクラス
    /// </summary>
    /// <created>2017/04/07</created>
    /// <changed>2017/04/07</changed>
    public partial class E010_Mitsumori : Base.KServiceBase, IE010_Mitsumori {

        /// <summary>
        /// 見積書データ情報を返す
        /// </summary>
        /// <param name="info">取得するための情報</param>
        /// <returns></returns>
        public WsMeisaiData GetMeisaiDataInf(WsMeisaiSelect info) {

            //WebServiceクラスに渡す用
            WsMeisaiData wsMeisai = new WsMeisaiData();

            // These locals are captured by the task lambdas below, which only run after Start.
            int? paramBuken = info.BukenNo;
            long? paramUchiwake = info.UchiwakeNo;
            long? paramMeisai = info.MeisaiNo;
            int? paramCout = info.MeisaiCount;

            //開始日で表示する時に使う
            WsMeisaiData wsKai = new WsMeisaiData();

            // Tasks are collected untyped here and turned into a typed array before they are
            // started.
            ArrayList taskList = new ArrayList();

            // IsKaiMeisaiAll overrides MeisaiShoriKbn and makes the same single read as case 0.
            if (info.IsKaiMeisaiAll == true) {
                taskList.Add(new Task<RETURN_VALUE>(() => readMeisaiInfListTask(wsMeisai, paramBuken, paramUchiwake, null, 2)));
            } else {

                // Kinds 1 to 3 read into wsMeisai with fifth argument 1. Kinds 2 and 3 also pass 1
                // or 2 and the requested count. Any other value adds no task.
                switch ((int)info.MeisaiShoriKbn) {
                    case 0:
                        taskList.Add(new Task<RETURN_VALUE>(() => readMeisaiInfListTask(wsMeisai, paramBuken, paramUchiwake, null, 2)));
                        break;
                    case 1:
                        taskList.Add(new Task<RETURN_VALUE>(() => readMeisaiInfListTask(wsMeisai, paramBuken, paramUchiwake, null, 1)));
                        // The second read goes into wsKai and is filtered by the requested detail
                        // number. The merge step below uses the same condition, since paramMeisai
                        // is info.MeisaiNo.
                        if (info.IsKaiMeisai == true && info.MeisaiNo != null) {
                            taskList.Add(new Task<RETURN_VALUE>(() => readMeisaiInfListTask(wsKai, paramBuken, paramUchiwake, paramMeisai, 2)));
                        }
                        break;
                    case 2:
                        taskList.Add(new Task<RETURN_VALUE>(() => readMeisaiInfListTask(wsMeisai, paramBuken, paramUchiwake, null, 1, 1, paramCout)));
                        if (info.IsKaiMeisai == true && info.MeisaiNo != null) {
                            taskList.Add(new Task<RETURN_VALUE>(() => readMeisaiInfListTask(wsKai, paramBuken, paramUchiwake, paramMeisai, 2, 1, paramCout)));
                        }
                        break;
                    case 3:
                        taskList.Add(new Task<RETURN_VALUE>(() => readMeisaiInfListTask(wsMeisai, paramBuken, paramUchiwake, null, 1, 2, paramCout)));
                        if (info.IsKaiMeisai == true && info.MeisaiNo != null) {
                            taskList.Add(new Task<RETURN_VALUE>(() => readMeisaiInfListTask(wsKai, paramBuken, paramUchiwake, paramMeisai, 2, 2, paramCout)));
                        }
                        break;
                    default:
                        break;
                }
            }

            //タスクを回す
            Task<RETURN_VALUE>[] tasks = (Task<RETURN_VALUE>[])taskList.ToArray(typeof(Task<RETURN_VALUE>));
            // The tasks were built with new Task and so are not running yet. Without Start,
            // WaitAll would block forever.
            foreach (Task<RETURN_VALUE> t in tasks) {
                if (t != null) {
                    t.Start();
                }
            }
            // Every task has finished before any result is checked, so neither wsMeisai nor wsKai
            // is still being written.
            Task.WaitAll(tasks);

            //失敗、失敗のみを返す。

            foreach (Task<RETURN_VALUE> t in tasks) {
                // A single FAIL from either read discards everything and returns an error.
                if (t != null && t.Result == RETURN_VALUE.FAIL) {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF.ERROR_READ);
                    return returnResponse<WsMeisaiData>(null);
                }
            }

            //変換開始
            List<UdtUchiwakemeisaiKaiJugde> muList = new List<UdtUchiwakemeisaiKaiJugde>();
            {
                UdtUchiwakemeisaiKaiJugde klm = null;

                // Only the three key columns are copied, because that is all the open/closed check
                // receives.
                foreach (UdtIOMeisaiInf lm in wsMeisai.MeisaiList) {

                    klm = new UdtUchiwakemeisaiKaiJugde();
                    klm.BUKEN_NO = lm.BUKEN_NO;
                    klm.UCHIWAKE_NO = lm.UCHIWAKE_NO;
                    klm.MEISAI_NO = lm.MEISAI_NO;

                    muList.Add(klm);
                }
            }

            //タスクに必要なので新しく作る
            if (muList.Count > 0) {
                // A null result from getKaiHantei is reported as the same read error as a failed
                // task.
                wsMeisai.MeisaiKaiList = getKaiHantei(muList);
                if (wsMeisai.MeisaiKaiList == null) {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF.ERROR_READ);
                    return returnResponse<WsMeisaiData>(null);
                }
            }

            //開を固定で開始日は固定で出ているため比較して不要な物を消す
            if (info.IsKaiMeisai == true && paramMeisai != null) {

                // This drops the requested parent row itself, so only its other rows can be
                // appended.
                if (info.IsOyaMeisaiRemove == true) {
                    wsKai.MeisaiList = wsKai.MeisaiList.Where(A => A.MEISAI_NO != paramMeisai).ToArray();
                }


                // These are the distinct detail numbers found by the second read.
                IEnumerable<long?> kaiIdList = wsKai.MeisaiList.Select(A => A.MEISAI_NO).Distinct().ToArray();

                List<long?> removeNoList = new List<long?>();

                // A number that already appears in the main list is marked, so its rows are not
                // added twice.
                foreach (long? kaiNo in kaiIdList) {
                    //存在するか
                    UdtIOMeisaiInf[] list = wsMeisai.MeisaiList.Where(A => A.MEISAI_NO == kaiNo).ToArray();
                    if (list.Count() > 0) {
                        removeNoList.Add(kaiNo);
                    }
                }

                //消さないやを日付が無い行として入れなおす
                UdtIOMeisaiInf[] list3 = wsKai.MeisaiList.SelectMany(A => removeNoList.Where(C => A.MEISAI_NO == C.Value).DefaultIfEmpty(), (A, B) => new { A, B }).Where(a => a.B == null).Select(a => a.A).ToArray();

                // list3 holds the wsKai rows whose number is not in removeNoList, found by a left
                // join that keeps only unmatched rows. For example, if wsKai has numbers 10, 11
                // and 12 and the main list has 11, then rows 10 and 12 are appended after the main
                // rows.
                wsMeisai.MeisaiList = wsMeisai.MeisaiList.Concat(list3).ToArray();

            }
            // The status is set before returnResponse is called.
            setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.SUCCSESS_READ);
            return returnResponse<WsMeisaiData>(wsMeisai);
        }

        /// <summary>
        /// 見積書データ情報補足備考情報を返す
        /// </summary>
        /// <param name="info">取得するための情報</param>
        /// <returns></returns>
        public WsMeisaiData GetMeisaiDALRIVOBiko(WsMeisaiSelect info) {

            //WebServiceクラスに渡す用
            WsMeisaiData wsMeisai = new WsMeisaiData();

            // These request values are captured by the single remark read task.
            int? paramBukenNo = info.BukenNo;
            long? paramUchiwakeNo = info.UchiwakeNo;
            long? paramMeisaiNo = info.MeisaiNo;
            int? paramMeisaiCount = info.MeisaiCount;

            //開始日で表示する時に使う
            WsMeisaiData wsKai = new WsMeisaiData();

            ArrayList taskList = new ArrayList();
            // The detail number is passed directly to the read, with no open-detail or
            // processing-kind branching.
            taskList.Add(new Task<RETURN_VALUE>(() => readIOMeisaiDALRIVOBikoListTask(wsMeisai, paramBukenNo, paramUchiwakeNo, paramMeisaiNo)));

            //タスクを回す
            Task<RETURN_VALUE>[] tasks = (Task<RETURN_VALUE>[])taskList.ToArray(typeof(Task<RETURN_VALUE>));
            // This task was also created unstarted, so it must be started before the wait.
            foreach (Task<RETURN_VALUE> t in tasks) {
                if (t != null) {
                    t.Start();
                }
            }
            Task.WaitAll(tasks);

            //失敗、失敗のみを返す。

            foreach (Task<RETURN_VALUE> t in tasks) {
                // A FAIL result gives the remark-specific error status and a null response.
                if (t != null && t.Result == RETURN_VALUE.FAIL) {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DALRIVO_BIKO.ERROR_READ);
                    return returnResponse<WsMeisaiData>(null);
                }
            }

            // On success, wsMeisai is returned as the read task filled it, with no further
            // conversion.
            setStatus(ServiceStatusConstant.E010_GET_MEISAI_DALRIVO_BIKO.SUCCSESS_READ);
            return returnResponse<WsMeisaiData>(wsMeisai);
        }
    }
}
