/*
 * Fills a detail-data response for Excel output by queuing one or two read tasks chosen by the
 * request's flags and processing kind, running them in parallel, and giving up with status E002 if
 * any read returns ERR. Keys taken from the main rows are passed to getKaiHantei. When a single
 * detail number is requested, floor rows read into a second container are merged in, minus any
 * detail number the main rows already hold.
 */
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using static SYMETEC_SERVER_LIB.Constant.SqlServerConstant;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// 早見積と割内訳明細データを返す
        /// </summary>
        public WsMeisaiData GetGyoushabetsuMeisaiDataInfForExcel(WsMeisaiSelect info)
        {
            // wsMeisai is the target of the main read; wsKai receives the floor rows for one
            // requested meisaiNo, kept apart so they can be filtered before merging.
            var wsMeisai = new WsMeisaiData();

            var bukenNo = info.BukenNo;
            var uchiwakeNo = info.UchiwakeNo;
            var meisaiNo = info.MeisaiNo;
            var cnt = info.MeisaiCount;
            var wsKai = new WsMeisaiData();

            // The tasks are built cold with new Task rather than started, so all can be collected
            // first and started together below.
            var arr = new ArrayList();
            // With IsKaiMeisaiAll set, the call is identical to case 0: a null detail number and
            // level 2, so MeisaiShoriKbn is not read.
            if (info.IsKaiMeisaiAll ?? false)
            {
                //全ての階明細を取得する（渡されたMEISAI_NOは無視する。）
                arr.Add(new Task<RETURN_VALUE>(() => this.readGyoushabetsuMeisaiInfListTaskForExcel(wsMeisai, bukenNo, uchiwakeNo, null, 2)));
            }
            else
            {
                // MeisaiShoriKbn must have a value here, since .Value throws on null; a value
                // outside 0 to 3 queues no task, and the method goes on with an empty wsMeisai.
                switch (info.MeisaiShoriKbn.Value)
                {
                    case 0:
                        //早見積
                        arr.Add(new Task<RETURN_VALUE>(() => this.readGyoushabetsuMeisaiInfListTaskForExcel(wsMeisai, bukenNo, uchiwakeNo, null, 2)));
                        break;
                    case 1:
                        //早見積内訳明細
                        arr.Add(new Task<RETURN_VALUE>(() => this.readGyoushabetsuMeisaiInfListTaskForExcel(wsMeisai, bukenNo, uchiwakeNo, null, 1)));
                        // The floor read is queued only when IsKaiMeisai is true and meisaiNo is
                        // given.
                        if (info.IsKaiMeisai ?? false)
                        {
                            //早見積階明細
                            if (meisaiNo != null)
                                arr.Add(new Task<RETURN_VALUE>(() => this.readGyoushabetsuMeisaiInfListTaskForExcel(wsKai, bukenNo, uchiwakeNo, meisaiNo, 2)));
                        }

                        break;
                    case 2:
                        //単価見積
                        arr.Add(new Task<RETURN_VALUE>(() => this.readGyoushabetsuMeisaiInfListTaskForExcel(wsMeisai, bukenNo, uchiwakeNo, null, 1, 1, cnt)));
                        if (info.IsKaiMeisai ?? false)
                        {
                            //早見積階明細
                            if (meisaiNo != null)
                                arr.Add(new Task<RETURN_VALUE>(() => this.readGyoushabetsuMeisaiInfListTaskForExcel(wsKai, bukenNo, uchiwakeNo, meisaiNo, 2, 1, cnt)));
                        }
                        break;
                    case 3:
                        //単価見積内訳明細
                        //単価見積明細
                        arr.Add(new Task<RETURN_VALUE>(() => this.readGyoushabetsuMeisaiInfListTaskForExcel(wsMeisai, bukenNo, uchiwakeNo, null, 1, 2, cnt)));
                        if (info.IsKaiMeisai ?? false)
                        {
                            //単価見積階明細
                            if (meisaiNo != null)
                                arr.Add(new Task<RETURN_VALUE>(() => this.readGyoushabetsuMeisaiInfListTaskForExcel(wsKai, bukenNo, uchiwakeNo, meisaiNo, 2, 2, cnt)));
                        }

                        break;
                }
            }

            var task = (Task<RETURN_VALUE>[])arr.ToArray(typeof(Task<RETURN_VALUE>));

            foreach (var mi in task)
            {
                // Start is required because the tasks are cold; without it WaitAll would never
                // return.
                mi?.Start();
            }

            Task.WaitAll(task);

            foreach (var mi in task)
            {
                // The first task whose result is ERR ends the method; results that are not ERR are
                // skipped over.
                if (mi == null || mi.Result != RETURN_VALUE.ERR)
                {
                    continue;
                }

                this.setStatus(E010_GET_MEISAI_DATA_INF.E002);
                return this.returnResponse((WsMeisaiData)null);
            }

            // One key per main row, copying only its BUKEN_NO, UCHIWAKE_NO and MEISAI_NO.
            var meisaiKaiInfList = new List<UdtUchiwakemeisaiKaiJugde>();
            UdtUchiwakemeisaiKaiJugde meisaiKaiInf = null;
            foreach (var item in wsMeisai.MeisaiList)
            {
                meisaiKaiInf = new UdtUchiwakemeisaiKaiJugde();
                meisaiKaiInf.BUKEN_NO = item.BUKEN_NO;
                meisaiKaiInf.UCHIWAKE_NO = item.UCHIWAKE_NO;
                meisaiKaiInf.MEISAI_NO = item.MEISAI_NO;
                meisaiKaiInfList.Add(meisaiKaiInf);
            }

            // With no main rows getKaiHantei is not called; a null result from it is treated as
            // the same E002 failure.
            if (meisaiKaiInfList.Count > 0)
            {
                wsMeisai.MeisaiKaiList = this.getKaiHantei(meisaiKaiInfList);
                if (wsMeisai.MeisaiKaiList == null)
                {
                    this.setStatus(E010_GET_MEISAI_DATA_INF.E002);
                    return this.returnResponse((WsMeisaiData)null);
                }
            }

            if (info.IsKaiMeisai.GetValueOrDefault())
            {
                if (meisaiNo.HasValue)
                {
                    if (info.IsOyaMeisaiRemove.GetValueOrDefault())
                    {
                        // IsOyaMeisaiRemove drops the rows whose MEISAI_NO equals the requested
                        // number itself.
                        wsKai.MeisaiList = wsKai.MeisaiList.Where((a) => a.MEISAI_NO != meisaiNo).ToArray();
                    }

                    var renKaiList = wsKai.MeisaiList.Select(a => a.MEISAI_NO).Distinct().ToArray();

                    var removeNoList = new List<long?>();
                    foreach (var kaiNo in renKaiList)
                    {
                        // Any main row with this number marks it for removal; e.g. main numbers 5
                        // and 7 with floor numbers 5, 8, 8 give removeNoList [5].
                        UdtIOMeisaiInf[] renKaiList2 = wsMeisai.MeisaiList.Where(a => a.MEISAI_NO == kaiNo).ToArray();

                        if (renKaiList2.Count() > 0)
                        {
                            //連で定義した内訳番号を削除する
                            removeNoList.Add(kaiNo);
                        }
                    }

                    //連で定義した内訳番号を削除する
                    var newMeisaiList = wsKai.MeisaiList
                                                        .Select(A => new { A, B = (removeNoList.Where(C => A.MEISAI_NO == C.Value)).DefaultIfEmpty().FirstOrDefault() })
                                                        .Where(a => a.B == null)
                                                        .Select(a => a.A).ToArray();

                    // Continuing that example, the two rows numbered 8 go after the main rows;
                    // MeisaiKaiList was built before this, so it covers only the main rows.
                    wsMeisai.MeisaiList = wsMeisai.MeisaiList.Concat(newMeisaiList).ToArray();
                }
            }

            // Success uses E000 from E010_GET_MEISAI_DATA, a different constant group from the
            // E002 errors above.
            this.setStatus(E010_GET_MEISAI_DATA.E000);

            return this.returnResponse(wsMeisai);
        }
    }
}
