/*
 * Prepares the data sent when an estimate is written. narrowWritePrm builds a new parameter from
 * the caller's one, keeping only rows with an update code and turning missing lists into empty
 * ones. renewUchiwakeDispNo and renewMeisaiDispNo then read UchiwakeInf and MeisaiInf and append
 * renumbered display orders, so they need those lists to be non-null, which narrowWritePrm
 * ensures. getUchiwakeDetailList and getMeisaiDetailList collect child rows for each parent row
 * through read calls in update mode. newUchiwakeInf and newUchiwakeDetail build blank rows with
 * their flags preset.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積参照・修正画面WebService接続クラス
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region 対非接続PGデータ、メソッド変換
        /// <summary>
        /// Only BukenNo and the six row lists are copied; any other field, such as the
        /// display-order lists, keeps whatever a new WsWriteMitsumoriPrm holds. A row stays only
        /// when its UPDATE_CD is non-null: three MeisaiInf rows with codes "1", null and "2" leave
        /// two rows. The lists are new, but the rows in them are the same objects as in the input.
        /// </summary>
        private WsWriteMitsumoriPrm narrowWritePrm(WsWriteMitsumoriPrm wsWrite)
        {
            WsWriteMitsumoriPrm wsPrm = new WsWriteMitsumoriPrm();

            wsPrm.BukenNo = wsWrite.BukenNo;

            if (wsWrite.UchiwakeInf != null)
            {
                wsPrm.UchiwakeInf = wsWrite.UchiwakeInf.Where(A => A.UPDATE_CD != null).ToList();
            }
            else
            {
                // An empty list instead of null lets later LINQ over this list run without a null
                // check.
                wsPrm.UchiwakeInf = new List<UdtIOUchiwakeInf>();
            }

            if (wsWrite.UchiwakeDetail != null)
            {
                wsPrm.UchiwakeDetail = wsWrite.UchiwakeDetail.Where(A => A.UPDATE_CD != null).ToList();
            }
            else
            {
                wsPrm.UchiwakeDetail = new List<UdtIOUchiwakeDetail>();
            }

            if (wsWrite.UchiwakeTekiyo != null)
            {
                wsPrm.UchiwakeTekiyo = wsWrite.UchiwakeTekiyo.Where(A => A.UPDATE_CD != null).ToList();
            }
            else
            {
                wsPrm.UchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();
            }

            if (wsWrite.MeisaiInf != null)
            {
                wsPrm.MeisaiInf = wsWrite.MeisaiInf.Where(A => A.UPDATE_CD != null).ToList();
            }
            else
            {
                wsPrm.MeisaiInf = new List<UdtIOMeisaiInf>();
            }

            if (wsWrite.MeisaiDetail != null)
            {
                wsPrm.MeisaiDetail = wsWrite.MeisaiDetail.Where(A => A.UPDATE_CD != null).ToList();
            }
            else
            {
                wsPrm.MeisaiDetail = new List<UdtIOMeisaiDetail>();
            }

            if (wsWrite.MeisaiTekiyo != null)
            {
                wsPrm.MeisaiTekiyo = wsWrite.MeisaiTekiyo.Where(A => A.UPDATE_CD != null).ToList();
            }
            else
            {
                wsPrm.MeisaiTekiyo = new List<UdtIOMeisaiTekiyo>();
            }

            return wsPrm;
        }

        /// <summary>
        /// 内訳リストの表示順を更新
        /// </summary>
        /// <param name="wsPrm"></param>
        private void renewUchiwakeDispNo(WsWriteMitsumoriPrm wsPrm)
        {
            // Existing entries are kept and new ones are appended after them, so a second call on
            // the same parameter appends the renumbered entries again.
            if (wsPrm.UchiwakeDispNo == null)
            {
                wsPrm.UchiwakeDispNo = new List<UdtUchiwakeDispNo>();
            }
            // One entry per distinct OYA_UCHIWAKE_NO, including a null parent key if any row has
            // one.
            var uchiwakList =
            from u in wsPrm.UchiwakeInf
            group u by u.OYA_UCHIWAKE_NO into nu 
            select new
            {
                OYA_UCHIWAKE_NO = nu.Key

            };
            uchiwakList = uchiwakList.Distinct();

            // Within each parent, rows are ordered by DISP_NO and then UCHIWAKE_NO and numbered
            // again from 1. Example: DISP_NO 5, 2, 2 with UCHIWAKE_NO 10, 30, 20 sorts to 20, 30,
            // 10 and gives DISP_NO 1, 2, 3.
            foreach (var ucw in uchiwakList.ToArray())
            {
                var afterSorted =
                    from n in wsPrm.UchiwakeInf
                    where n.OYA_UCHIWAKE_NO == ucw.OYA_UCHIWAKE_NO
                    orderby n.OYA_UCHIWAKE_NO, n.DISP_NO, n.UCHIWAKE_NO
                    select n;

                // The key is the zero-based position in the sorted order, which becomes DISP_NO
                // after adding 1.
                Dictionary<int, UdtIOUchiwakeInf> afterSortedDic
                    = afterSorted.ToList().Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n);

                var newWsDispNo
                    = from A in afterSortedDic
                      orderby A.Key
                      select new UdtUchiwakeDispNo
                      {
                          UCHIWAKE_NO = A.Value.UCHIWAKE_NO
                         ,KARI_UCHIWAKE_NO = A.Value.KARI_UCHIWAKE_NO
                         ,BUKEN_NO = A.Value.BUKEN_NO
                         ,DISP_NO = A.Key + 1
                      };
                var renewedWsDispList = newWsDispNo.ToList();// 更新済み内訳DispNoリスト

                // The result is stored as an array, so each pass builds a fresh sequence from the
                // previous one plus this parent's entries.
                wsPrm.UchiwakeDispNo = wsPrm.UchiwakeDispNo.Concat(renewedWsDispList).ToArray();
            }
        }

        /// <summary>
        /// 明細リストの表示順を更新
        /// </summary>
        /// <param name="wsPrm"></param>
        private void renewMeisaiDispNo(WsWriteMitsumoriPrm wsPrm)
        {
            if (wsPrm.MeisaiDispNo == null)
            {
                wsPrm.MeisaiDispNo = new List<UdtMeisaiDispNo>();
            }

            // Anonymous types compare by value, so Distinct below leaves one entry per UCHIWAKE_NO
            // and OYA_MEISAI_NO pair.
            var OyaMeisaiNoList =
                from m in wsPrm.MeisaiInf
                select new
                {   
                    UCHIWAKE_NO = m.UCHIWAKE_NO
                   ,OYA_MEISAI_NO = m.OYA_MEISAI_NO
                };

            // Each pair is numbered on its own, so two parents under the same UCHIWAKE_NO both
            // start at 1. Rows are ordered by DISP_NO, then MEISAI_NO.
            foreach (var oyaNo in OyaMeisaiNoList.Distinct().ToArray())
            {
                var afterSorted = 
                    from n in wsPrm.MeisaiInf
                    where n.UCHIWAKE_NO == oyaNo.UCHIWAKE_NO && n.OYA_MEISAI_NO == oyaNo.OYA_MEISAI_NO
                    orderby n.UCHIWAKE_NO, n.OYA_MEISAI_NO, n.DISP_NO, n.MEISAI_NO
                    select n;

                Dictionary<int, UdtIOMeisaiInf> afterSortedDic
                    = afterSorted.ToList().Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n);

                // 更新後の明細リスト
                var newWsDispNo
                    = from A in afterSortedDic
                      orderby A.Key
                      select new UdtMeisaiDispNo
                      {
                          MEISAI_NO = A.Value.MEISAI_NO
                         ,KARI_MEISAI_NO = A.Value.KARI_MEISAI_NO
                         ,BUKEN_NO = A.Value.BUKEN_NO
                         ,DISP_NO = A.Key + 1
                      };
                var renewedWsDispList = newWsDispNo.ToList(); // 更新済み明細DispNoリスト

                wsPrm.MeisaiDispNo = wsPrm.MeisaiDispNo.Concat(renewedWsDispList).ToArray();
            }
        }

        /// <summary>
        /// 内訳リストを元に、子内訳リスト取得・更新
        /// </summary>
        /// <param name="infList"></param>
        /// <returns></returns>
        private IEnumerable<UdtIOUchiwakeDetail> getUchiwakeDetailList(IEnumerable<UdtIOUchiwakeInf> infList)
        {
            List<UdtIOUchiwakeDetail> detailList = new List<UdtIOUchiwakeDetail>();
            IEnumerable<UdtIOUchiwakeDetail> details = null;

            // Reads run one parent row at a time in infList order, and each result is appended, so
            // the children follow the order of their parents.
            foreach (var n in infList)
            {
                details = this.readUchiwakeDetailList(n.BUKEN_NO, n.UCHIWAKE_NO, (int)K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsFindDataMode.Update);
                if (details == null)
                {
                    // A single failed read discards everything collected so far; the caller gets
                    // null rather than a partial list. An empty infList gives an empty list.
                    return null;
                }
                detailList.AddRange(details);
            }
            return detailList;
        }

        /// <summary>
        /// 明細リストを元に、明細情報子リスト取得・更新
        /// </summary>
        /// <param name="infList"></param>
        /// <returns></returns>
        private IEnumerable<UdtIOMeisaiDetail> getMeisaiDetailList(IEnumerable<UdtIOMeisaiInf> infList)
        {
            List<UdtIOMeisaiDetail> detailList = new List<UdtIOMeisaiDetail>();
            IEnumerable<UdtIOMeisaiDetail> details = null;

            foreach (var n in infList)
            {
                // The fourth argument is passed as null, so only the BUKEN_NO, UCHIWAKE_NO and
                // MEISAI_NO of each row narrow the read.
                details = this.readMeisaiDetailList(n.BUKEN_NO, n.UCHIWAKE_NO, n.MEISAI_NO, null, (int)K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsFindDataMode.Update);
                if (details == null)
                {
                    // As with the breakdown children, one null read makes the whole result null.
                    return null;
                }
                detailList.AddRange(details);
            }
            return detailList;
        }

        /// <summary>
        /// 内訳更新データを返します。
        /// </summary>
        private UdtIOUchiwakeInf newUchiwakeInf()
        {
            // Every flag is set to false except KARAGYO_FLG, which is true. All other fields keep
            // the defaults of the type.
            UdtIOUchiwakeInf data = new UdtIOUchiwakeInf();

            data.GAICHU_FLG = false;
            data.SLEEVE_UMU_FLG = false;
            data.HOKYU_RT_UMU_FLG = false;
            data.PRINT_AUTOKIGO_SKIP_FLG = false;
            data.SAI_HIHYOJI_FLG = false;
            data.KAIPAGE_FLG = false;
            data.KIJUN_SU_DISP_FLG = false;
            data.SHOHIZEI_FLG = false;
            data.KARAGYO_FLG = true;

            return data;
        }

        /// <summary>
        /// 内訳子更新データを返します。
        /// </summary>
        private UdtIOUchiwakeDetail newUchiwakeDetail()
        {
            UdtIOUchiwakeDetail data = new UdtIOUchiwakeDetail();

            // Only these four flags are set, all to false, and the key fields are left for the
            // caller to fill.
            data.HAIJO_FLG = false;
            data.KANKEIGIRI_FLG = false;
            data.TN_HENKO_SENTAKU_FLG = false;
            data.SU_HENKO_SENTAKU_FLG = false;

            return data;
        }
        #endregion
    }
}
