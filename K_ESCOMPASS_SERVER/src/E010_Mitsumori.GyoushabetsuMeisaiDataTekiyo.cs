/*
 * Collects the tekiyo detail rows for one buken and uchiwake number by running one or two loader
 * methods as tasks, then merges their results into a single WsMeisaiData. IsKaiMeisaiAll or
 * MeisaiShoriKbn decides which loaders run. Every task is created unstarted, then all are started
 * together and waited on. Each loader fills either wsMeisai or wsKai through a ref to the captured
 * local. If any loader returns NG, the DB_ERROR status is set and the response carries null;
 * otherwise wsKai rows whose MeisaiNo also appears in wsMeisai are appended to wsMeisai before the
 * NORMAL_END response.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積・請求作成機能
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// 行者別明細データの取得処理を行う（摘要）。
        /// </summary>
        /// <param name="info">明細取得条件</param>
        /// <returns>WSポータルレスポンス情報（明細データ）</returns>
        public WsMeisaiData GetGyoushabetsuMeisaiDataTekiyo(WsMeisaiSelect info)
        {
            #region 引数定義
            // The inputs are copied into locals once, so the task lambdas capture these values
            // instead of reading info while they run.
            int? bukenNo = info.BukenNo;
            long? uchiwakeNo = info.UchiwakeNo;
            var meisaiNo = info.MeisaiNo;
            var cnt = info.MeisaiCount;
            int? taishoMototei = (int)MTM03_BUKEN.TAISHO_MOTOTEI.CENTER; // 対象元底区分
            #endregion

            // Both start as empty objects and are passed by ref from inside the lambdas, so an
            // object a loader assigns replaces the local that the merge and the response later
            // read.
            WsMeisaiData wsMeisai = new WsMeisaiData(); // 行者対象
            WsMeisaiData wsKai = new WsMeisaiData(); // 貝殻対象

            // 見積行者の場合、対象元底区分を切り替える。
            if (info.IsShtaMitsumoriGyosha == true)
            {
                taishoMototei = (int)MTM03_BUKEN.TAISHO_MOTOTEI.SHITADORI;
            }

            #region 非同期実行
            // 非同期実行
            ArrayList tskList = new ArrayList();

            #region テーブル(貝殻、摘要)
            // IsKaiMeisaiAll == true overrides MeisaiShoriKbn: only the full kai loader runs,
            // without meisaiNo, and the merge below is skipped because it requires IsKaiMeisaiAll
            // != true.
            if (info.IsKaiMeisaiAll == true)
            {
                // 貝殻明細テーブル、貝殻明細摘要テーブル
                tskList.Add(new Task<RETURN_VALUE>(() =>
                    {
                        return SetGyoushabetsuKaiMeisaiTekiyoData(bukenNo, uchiwakeNo, ref wsMeisai);
                    }
                ));
            }
            else
            {
                // MeisaiShoriKbn must hold a value here, because .Value on an empty Nullable
                // throws InvalidOperationException; a value outside 0 to 3 adds no task, so
                // wsMeisai is returned as created.
                switch (info.MeisaiShoriKbn.Value)
                {
                    case 0:
                        // 要算明細テーブル、要算明細摘要テーブル
                        tskList.Add(new Task<RETURN_VALUE>(() =>
                        {
                            // Results of this case go to wsMeisai, which is returned.
                            return SetGyoushabetsuYousanMeisaiTekiyoData(bukenNo, uchiwakeNo, meisaiNo, ref wsMeisai);
                        }));
                        break;

                    case 1:
                        // 経過摘要テーブル
                        tskList.Add(new Task<RETURN_VALUE>(() =>
                            {
                                // Unlike cases 2 and 3, the keika loader is given no meisaiNo.
                                return SetGyoushabetsuKeikaTekiyoData(-1, bukenNo, uchiwakeNo, ref wsMeisai);
                            }));

                        // This task writes wsKai; the first one in this case writes wsMeisai.
                        if ((info.IsKaiMeisai == true) && (info.MeisaiNo != null))
                        {
                            // 貝殻明細テーブル、貝殻明細摘要テーブル
                            tskList.Add(new Task<RETURN_VALUE>(() =>
                                {
                                    return SetGyoushabetsuKaiMeisaiTekiyoData(bukenNo, uchiwakeNo, meisaiNo, ref wsKai);
                                }));
                        }
                        break;

                    case 2:
                        // 明細摘要テーブル
                        tskList.Add(new Task<RETURN_VALUE>(() =>
                            {
                                return SetGyoushabetsuMeisaiTekiyoData(bukenNo, uchiwakeNo, meisaiNo, ref wsMeisai);
                            }));

                        // Cases 1 to 3 add the kai task under the same IsKaiMeisai and MeisaiNo
                        // test that the merge below uses, so in these cases wsKai is loaded
                        // whenever it will be merged.
                        if ((info.IsKaiMeisai == true) && (info.MeisaiNo != null))
                        {
                            // 貝殻明細テーブル、貝殻明細摘要テーブル
                            tskList.Add(new Task<RETURN_VALUE>(() =>
                            {
                                return SetGyoushabetsuKaiMeisaiTekiyoData(bukenNo, uchiwakeNo, meisaiNo, ref wsKai);
                            }));
                        }
                        break;

                    case 3:
                        // 摘要テーブル
                        tskList.Add(new Task<RETURN_VALUE>(() =>
                            {
                                return SetGyoushabetsuTekiyoData(bukenNo, uchiwakeNo, meisaiNo, ref wsMeisai);
                            }));

                        if ((info.IsKaiMeisai == true) && (info.MeisaiNo != null))
                        {
                            // 貝殻明細テーブル、貝殻明細摘要テーブル
                            tskList.Add(new Task<RETURN_VALUE>(() =>
                            {
                                return SetGyoushabetsuKaiMeisaiTekiyoData(bukenNo, uchiwakeNo, meisaiNo, ref wsKai);
                            }));
                        }
                        break;
                }
            }
            #endregion

            // 非同期開始
            var tasks = (Task<RETURN_VALUE>[])tskList.ToArray(typeof(Task<RETURN_VALUE>));
            // The tasks were built with the Task constructor and are cold, so each must be started
            // here; WaitAll on a task that was never started would block indefinitely.
            foreach (Task<RETURN_VALUE> t in tasks)
            {
                if (t == null) continue;
                t.Start();
            }

            // Returns once every task has finished; a loader that throws instead of returning NG
            // makes WaitAll throw an AggregateException, which propagates out of this method.
            Task.WaitAll(tasks);

            // 処理部分にエラーがないかをチェック
            foreach (Task<RETURN_VALUE> t in tasks)
            {
                if (t == null) continue;

                // The first NG found ends the method; anything already loaded into wsMeisai or
                // wsKai is dropped and the response carries null.
                if (t.Result == RETURN_VALUE.NG)
                {
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.DB_ERROR);
                    return returnResponse((WsMeisaiData)null);
                }
            }
            #endregion

            #region 貝殻、明細情報の編集処理
            // Runs only when the kai task was queued in the switch above, so wsKai holds loaded
            // rows to compare.
            if ((info.IsKaiMeisai == true) && (meisaiNo != null) && (info.IsKaiMeisaiAll != true))
            {
                // 親明細を削除（要算明細情報のみ）
                if ((info.IsOyaMeisaiRemove == true))
                {
                    // Rows with SagyouKbn 2 are dropped before the numbers are collected, so they
                    // can neither match nor be appended.
                    wsKai.MeisaiTekiyoList = wsKai.MeisaiTekiyoList.Where(x => x.SagyouKbn != 2).ToArray();
                }

                // 明細情報に存在する明細番号を抽出
                var kaiNoList = wsKai.MeisaiTekiyoList.Select(x => x.MeisaiNo).Distinct().ToArray();
                // Holds the kai MeisaiNo values that also occur in wsMeisai; going by the code,
                // the rows with these numbers are added to wsMeisai, not removed.
                var removeNoList = new List<long?>();
                foreach (var kaiNo in kaiNoList)
                {
                    // MeisaiNo is long?, so a null number in wsKai also matches rows in wsMeisai
                    // whose number is null.
                    var meisai = wsMeisai.MeisaiTekiyoList.Where(x => x.MeisaiNo == kaiNo).ToArray();
                    if (meisai.Count() > 0)
                    {   // 存在する場合
                        removeNoList.Add(kaiNo);
                    }
                }

                // Each wsKai row is paired with every number in removeNoList and kept only where
                // the numbers are equal; since removeNoList is distinct, each row yields at most
                // one copy. Example: wsKai numbers 5, 5, 7 with wsMeisai holding 5 give
                // removeNoList {5}, so both rows numbered 5 are copied and 7 is left out. Each
                // copy is a new UdtIOMeisaiTekiyo with only the listed properties set from the
                // source row.
                var removeMeisai = wsKai.MeisaiTekiyoList.SelectMany(x => removeNoList, (x, y) => new { x, y })
                    .Where(x => x.x.MeisaiNo == x.y)
                    .Select(y => new UdtIOMeisaiTekiyo
                    {
                        InputKbn = y.x.InputKbn,
                        SagyouKbn = y.x.SagyouKbn,
                        MeisaiNo = y.x.MeisaiNo,
                        MeisaiChuuFlg = y.x.MeisaiChuuFlg,
                        GenkaTankaSaiyouKbn = y.x.GenkaTankaSaiyouKbn,
                        DaikakaJyutenKbn = y.x.DaikakaJyutenKbn,
                        ChousetsuFlg = y.x.ChousetsuFlg,
                        DentouFlg = y.x.DentouFlg,
                        SiyouChuuFlg = y.x.SiyouChuuFlg,
                        KanrenShiyouhinFlg = y.x.KanrenShiyouhinFlg,
                        HoujinKbn = y.x.HoujinKbn,
                        HoteiFlg = y.x.HoteiFlg,
                        KbnNo = y.x.KbnNo,
                        MeisaiKbn = y.x.MeisaiKbn,
                        Hinmei = y.x.Hinmei,
                        Kikaku = y.x.Kikaku,
                        SeisakuKaisha = y.x.SeisakuKaisha,
                        HanbaiKaisha = y.x.HanbaiKaisha,
                        Su1 = y.x.Su1,
                        Su2 = y.x.Su2,
                        MeisaiTankaRangeFrom = y.x.MeisaiTankaRangeFrom,
                        MeisaiTankaRangeTo = y.x.MeisaiTankaRangeTo,
                        MeisaiDannkaKbn = y.x.MeisaiDannkaKbn,
                        MeisaiTanni1 = y.x.MeisaiTanni1,
                        TantoushaMei = y.x.TantoushaMei,
                        ShukkinbiFrom = y.x.ShukkinbiFrom,
                        ShukkinbiTo = y.x.ShukkinbiTo,
                        EgyoushaNohinbi = y.x.EgyoushaNohinbi,
                        Tekiyousetsuu1 = y.x.Tekiyousetsuu1,
                        Tekiyousetsuu2 = y.x.Tekiyousetsuu2,
                        Jyu1 = y.x.Jyu1,
                        Jyu2 = y.x.Jyu2,
                        Sample1 = y.x.Sample1,
                        Sample2 = y.x.Sample2,
                        Sample3 = y.x.Sample3,
                        ShiyouchuiKbn = y.x.ShiyouchuiKbn,
                        ShiyouchiCode = y.x.ShiyouchiCode,
                        Shiyouchi1 = y.x.Shiyouchi1,
                        Shiyouchi2 = y.x.Shiyouchi2,
                        ManualTuuchiFlg = y.x.ManualTuuchiFlg,
                        ManualIraiDate = y.x.ManualIraiDate,
                        ManualManualKeisyoName = y.x.ManualManualKeisyoName,
                        ManualTakushiyouKbnName = y.x.ManualTakushiyouKbnName,
                        ManualLpsKbn = y.x.ManualLpsKbn,
                        ManualSiyouKbnName = y.x.ManualSiyouKbnName,
                        ManualManualSiyouKbnCode = y.x.ManualManualSiyouKbnCode,
                        ManualKanrenShiyouhinFlg = y.x.ManualKanrenShiyouhinFlg,
                        MeisaiTekiyo = y.x.MeisaiTekiyo,
                        Tanni = y.x.Tanni,
                        Tanka1 = y.x.Tanka1,
                        Tanka2 = y.x.Tanka2,
                        Kingaku = y.x.Kingaku,
                        AnbunAllMeisaiKanrenChuFlg = y.x.AnbunAllMeisaiKanrenChuFlg,
                        TekiyousetsuuOrKy = y.x.TekiyousetsuuOrKy,
                        JyuOrA4wariCut = y.x.JyuOrA4wariCut,
                        SettingKaisu = y.x.SettingKaisu,
                        Mitsumorivariable1 = y.x.Mitsumorivariable1,
                        Mitsumorivariable2 = y.x.Mitsumorivariable2,
                        Mitsumorivariable3 = y.x.Mitsumorivariable3,
                        Mitsumorivariable4 = y.x.Mitsumorivariable4,
                        Mitsumorivariable5 = y.x.Mitsumorivariable5,
                        Mitsumorivariable6 = y.x.Mitsumorivariable6,
                        Mitsumorivariable7 = y.x.Mitsumorivariable7,
                        Mitsumorivariable8 = y.x.Mitsumorivariable8,
                        Mitsumorivariable9 = y.x.Mitsumorivariable9,
                        Mitsumorivariable10 = y.x.Mitsumorivariable10
                    })
                    .ToArray();
                // The copies follow the existing wsMeisai rows in wsKai order, so a number can
                // appear both in the loader's own rows and again in the appended kai copies.
                wsMeisai.MeisaiTekiyoList = wsMeisai.MeisaiTekiyoList.Concat(removeMeisai).ToArray();
            }
            #endregion

            // Reached only when no task returned NG.
            setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.NORMAL_END);
            return returnResponse(wsMeisai);
        }
    }
}
