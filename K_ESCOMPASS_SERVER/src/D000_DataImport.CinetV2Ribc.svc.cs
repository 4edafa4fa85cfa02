/*
 * Turns rows already read from an import file into detail records (meisaiDetailList) and
 * description-line records (meisaiTekiyoList). sendMeisaiDataCinetV2 handles
 * cinetV2MeisaiCollection and sendMeisaiDataRibc handles ribcMeisaiCollection. Each source row is
 * processed once for every entry of torikomisakiList, and that entry's HanyoMeishoKbn is stored as
 * MOTO_TEI_KBN, so one row yields one copy per destination. Description-only rows (Tekiyo_Gyo_Flg
 * set and Disp_No other than 1) attach their lines to the detail number remembered from the last
 * full row. A running description counter is reset at each full row and advanced once per row
 * after its last destination. Both routines call writeMeisaiData whenever the detail list reaches
 * SEND_MEISAI_COUNT and once more at the end, and they return false as soon as a write fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_SERVER
{
    public partial class D000_DataImport : KServiceBase, ID000_DataImport
    {
        /// <summary>
        /// Cinetで取り込んだ情報を明細テーブル、摘要テーブルに登録
        /// </summary>
        /// <returns></returns>
        private bool sendMeisaiDataCinetV2()
        {
            // Both lists are instance fields and are recreated on every call with room for one
            // batch. Only the detail list's count is tested against SEND_MEISAI_COUNT, so the
            // description list may grow past that capacity.
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);
            //取込データの入力DISP_NOが◆の場合、明細番号取り込み用変数。
            //◆で完成した場合、その完成した明細の明細番号を設定する。
            //切替後の枝明細となった場合、変数が所有する明細番号と紐づける。
            //何行もまたがるような親明細が◆の場合+1する。
            long? kanseiMeisaiNo = null;
            // Base DISP_NO for the description lines of the current detail. It returns to 1 at
            // each full row and is advanced only after the last destination, so every destination
            // of a row gets the same numbering. kanseiMeisaiNo stays null until the first full
            // row, so description lines that come before any full row carry a null MEISAI_NO.
            int dispNoTekiyo = 1;

            // First throws InvalidOperationException on an empty torikomisakiList, so at least one
            // destination is required. Its HanyoMeishoKbn selects the single pass per row that
            // resets the description counter.
            var firstCheckList = torikomisakiList.First();

            // Holds TEKIYO_KAISHI_KBN of the most recent detail record. The padding rule below
            // reads it only for rows without Tekiyo_Gyo_Flg, and those rows always set it first.
            int? tekiyoKaishiKbn = 0;

            // The batch size is checked only between source rows, never between the destination
            // copies of one row.
            foreach (DObjCinetFileWorkV2 m in this.cinetV2MeisaiCollection)
            {
                //各登録先区分共通設定
                foreach (VmCheckList c in this.torikomisakiList)
                {
                    // .Value throws InvalidOperationException when a destination's HanyoMeishoKbn
                    // is null.
                    int parentKbn = c.HanyoMeishoKbn.Value;

                    // A detail record is built for every row that is not a description line, and
                    // also for a description line whose Disp_No is 1. Other description lines only
                    // add description records below.
                    if (!m.Tekiyo_Gyo_Flg || m.Disp_No == 1)
                    {
                        // File amounts are copied unchanged and every rate starts at 1. TEIKA_RT
                        // is recomputed further down, after the record has been added to the list.
                        UdtDataTorikomiMeisaiDetail newMeisaiDetail = new UdtDataTorikomiMeisaiDetail()
                        {
                            //明細基本情報
                            MEISAI_NO = m.Kari_Meisai_No,//明細№をそのまま採用
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            UCHIWAKE_NO = m.Kari_Uchiwake_No,
                            OYA_MEISAI_NO = m.Kari_Oya_Meisai_No,
                            MOTO_TEI_KBN = parentKbn,
                            MEISAI_ZOKUSEI_KBN = m.Zokusei_Kbn,
                            MEISAI_SHUBETSU_KBN = m.Shubetsu_Kbn,//新規入力
                            KEI_KBN = m.Kei_Kbn,
                            TEIKA_KG = m.CIN_1292_TEIKA,
                            DISP_NO = m.Disp_No,

                            //明細金額情報
                            TORIKOMI_GAIBU_SYSTEM_KBN = this.torikomiSetei.DATA_KEISHIKI,
                            TORIKOMI_GAIBU_BUZAI_CD = m.CIN_1279_KENSETSU_SHIKIZAI_CD,
                            MEISAI_SU = m.CIN_1218_MEISAI_SU,
                            MEISAI_SU_RT = 1,
                            HOKYU_RT = 1,
                            TANI_NM = m.CIN_1219_MEISAI_SU_TANI,
                            TNKA_KAKE_RT = 1,
                            TEIKA_RT = 1,
                            MEISAI_TN = m.CIN_1222_TANKA,
                            MEISAI_KG = m.CIN_1223_MEISAI_KG,
                            KANKEIGIRI_FLG = false,
                            KAI_SHUBETSU_KBN = 0
                        };

                        #region 品名と備考
                        // If both name parts are present and BUI_FLG is true, part 1 becomes
                        // BUI_NM and part 2 MEISAI_NM, both untrimmed. If BUI_FLG is false or
                        // null, the two parts are trimmed and joined with STR_CRLF. With a single
                        // part, that part is trimmed and used. With neither part, MEISAI_NM keeps
                        // its initial value.
                        if (!string.IsNullOrEmpty(m.CIN_1213_HINMEI_NM_1) && !string.IsNullOrEmpty(m.CIN_1213_HINMEI_NM_2))
                        {
                            if (this.torikomiSetei.BUI_FLG??false)
                            {
                                newMeisaiDetail.BUI_NM = m.CIN_1213_HINMEI_NM_1;
                                newMeisaiDetail.MEISAI_NM = m.CIN_1213_HINMEI_NM_2;
                            }
                            else
                            {
                                newMeisaiDetail.MEISAI_NM = m.CIN_1213_HINMEI_NM_1.TrimEnd() + STR_CRLF + m.CIN_1213_HINMEI_NM_2.TrimEnd();
                            }
                        }
                        else if ((!string.IsNullOrEmpty(m.CIN_1213_HINMEI_NM_1) && string.IsNullOrEmpty(m.CIN_1213_HINMEI_NM_2)))
                        {
                            newMeisaiDetail.MEISAI_NM = m.CIN_1213_HINMEI_NM_1.TrimEnd();
                        }
                        else if (!string.IsNullOrEmpty(m.CIN_1213_HINMEI_NM_2) && string.IsNullOrEmpty(m.CIN_1213_HINMEI_NM_1))
                        {
                            newMeisaiDetail.MEISAI_NM = m.CIN_1213_HINMEI_NM_2.TrimEnd();
                        }

                        // uniteItems returns null when both remark fields are empty.
                        newMeisaiDetail.MEISAI_BIKO = this.uniteItems(m.CIN_1251_MEISAIBETSU_BIKO_1, m.CIN_1251_MEISAIBETSU_BIKO_2);
                        #endregion

                        #region 明細数量情報
                        newMeisaiDetail.MEISAI_SU_UCHI_KBN = 0;
                        // Decimal-place counts are taken from the quantity and from the unit
                        // price. The two calls differ only in the flag they pass.
                        newMeisaiDetail.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(newMeisaiDetail.MEISAI_SU, false);
                        #endregion

                        #region 明細金額情報
                        newMeisaiDetail.MEISAI_KIN_UCHI_KBN = 0;
                        newMeisaiDetail.MEISAI_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(newMeisaiDetail.MEISAI_TN, true);
                        #endregion

                        #region 企画仕様
                        // The two spec-text fields decide TEKIYO_KAISHI_KBN, and the padding rule
                        // below uses that value for this same row.
                        newMeisaiDetail.TEKIYO_KAISHI_KBN = FileImportUtility.JudgeTekiyoKaishiGyoKbn(m.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1, m.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2, false);

                        tekiyoKaishiKbn = newMeisaiDetail.TEKIYO_KAISHI_KBN;

                        meisaiDetailList.Add(newMeisaiDetail);
                        #endregion

                        // Only the first destination's pass resets the counter and records
                        // Kari_Meisai_No, so later description-only rows attach to this detail.
                        if (parentKbn == firstCheckList.HanyoMeishoKbn)
                        {
                            //親は１明細のみ
                            dispNoTekiyo = 1;
                            //切替前明細の摘要を設定するため、新規で切り替えた明細番号を使用
                            kanseiMeisaiNo = m.Kari_Meisai_No;
                        }

                        #region 定価率
                        // Rate is unit price divided by list price, rounded to 4 places with
                        // Math.Round's default half-to-even rule. For example, 750 / 1000 gives
                        // 0.75 and 1 / 3 gives 0.3333. A zero or missing unit price with a nonzero
                        // list price gives 0. A missing or zero list price gives 1.
                        if (newMeisaiDetail.TEIKA_KG.HasValue && newMeisaiDetail.TEIKA_KG != 0)
                        {
                            if (newMeisaiDetail.MEISAI_TN.HasValue && newMeisaiDetail.MEISAI_TN != 0)
                            {
                                newMeisaiDetail.TEIKA_RT = Math.Round((newMeisaiDetail.MEISAI_TN / newMeisaiDetail.TEIKA_KG).Value, 4);
                            }
                            else
                            {
                                newMeisaiDetail.TEIKA_RT = 0;
                            }
                        }
                        else
                        {
                            newMeisaiDetail.TEIKA_RT = 1;
                        }
                        #endregion
                    }

                    #region 摘要
                    // tekiyoIndex starts at 1, so the first spec line is numbered one past
                    // dispNoTekiyo. The slot at dispNoTekiyo itself is filled only by the blank
                    // lead-in record below. tekiyoKikakuSu counts the lines this pass writes, for
                    // the padding rule.
                    int tekiyoIndex = 1;
                    var tekiyoKikakuSu = 0;

                    // && binds tighter than ||. A blank lead-in line is therefore added for every
                    // description row, and for other rows only when the counter is 1 and spec text
                    // 2 is present.
                    if (dispNoTekiyo == 1 && !string.IsNullOrEmpty(m.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2) || m.Tekiyo_Gyo_Flg)
                    {
                        tekiyoKikakuSu++;

                        UdtDataTorikomiMeisaiTekiyo newTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                        {
                            //摘要基本情報
                            MEISAI_NO = kanseiMeisaiNo,
                            MOTO_TEI_KBN = parentKbn,
                            DISP_NO = dispNoTekiyo,
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            TEKIYO_NM = ""
                        };
                        this.meisaiTekiyoList.Add(newTekiyo);
                        tekiyoIndex++;
                    }

                    if (!string.IsNullOrEmpty(m.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1))
                    {
                        // Spec text 1 is cut into pieces of at most LINE_BYTE_LENGTH_32. Each
                        // piece becomes one description record, numbered onward from the current
                        // tekiyoIndex.
                        var kikakuTekiyos = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(m.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1, LINE_BYTE_LENGTH_32);

                        tekiyoKikakuSu += kikakuTekiyos.Count();

                        foreach (var kikakuTekiyo in kikakuTekiyos)
                        {
                            UdtDataTorikomiMeisaiTekiyo newTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                            {
                                //摘要基本情報
                                MEISAI_NO = kanseiMeisaiNo,
                                MOTO_TEI_KBN = parentKbn,
                                DISP_NO = dispNoTekiyo + tekiyoIndex,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = kikakuTekiyo
                            };
                            this.meisaiTekiyoList.Add(newTekiyo);
                            tekiyoIndex++;
                        }
                    }

                    if (!string.IsNullOrEmpty(m.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2))
                    {
                        // Spec text 2 is cut the same way and numbered after the pieces of text 1.
                        var tekiyos = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(m.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2, LINE_BYTE_LENGTH_32);

                        tekiyoKikakuSu += tekiyos.Count();

                        foreach (var tekiyo in tekiyos)
                        {
                            UdtDataTorikomiMeisaiTekiyo newTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                            {
                                //摘要基本情報
                                MEISAI_NO = kanseiMeisaiNo,
                                MOTO_TEI_KBN = parentKbn,
                                DISP_NO = dispNoTekiyo + tekiyoIndex,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = tekiyo
                            };
                            this.meisaiTekiyoList.Add(newTekiyo);
                            tekiyoIndex++;
                        }
                    }
                    // A blank line is appended in three cases: a description row whose line count
                    // is odd; a full row with TEKIYO_KAISHI_KBN 0 whose count is even, including
                    // zero; or a full row with kind 1 whose count is odd. Example: full row, kind
                    // 0, counter 1, no text 2, text 1 in two pieces. Those pieces get 2 and 3, the
                    // count of 2 is even, so a blank gets 4 and tekiyoIndex ends at 4. A null kind
                    // matches neither full-row case.
                    if (m.Tekiyo_Gyo_Flg && tekiyoKikakuSu % 2 == 1 
                        || (!m.Tekiyo_Gyo_Flg && tekiyoKaishiKbn == 0 && tekiyoKikakuSu % 2 == 0)
                        || (!m.Tekiyo_Gyo_Flg && tekiyoKaishiKbn == 1 && tekiyoKikakuSu % 2 == 1))
                    {
                        UdtDataTorikomiMeisaiTekiyo clearKikakuTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                        {
                            MEISAI_NO = kanseiMeisaiNo,
                            MOTO_TEI_KBN = parentKbn,
                            DISP_NO = dispNoTekiyo + tekiyoIndex,
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            TEKIYO_NM = ""
                        };
                        this.meisaiTekiyoList.Add(clearKikakuTekiyo);
                        tekiyoIndex++;
                    }

                    // The counter moves forward only on the last destination's pass. Every pass
                    // handles the same row with the same starting counter, so each pass produces
                    // the same tekiyoIndex. In the example above, the counter goes from 1 to 5.
                    if (parentKbn == torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        dispNoTekiyo += tekiyoIndex;
                    }
                    #endregion
                }

                // A failed write returns false at once, and the remaining source rows are not
                // processed.
                if (this.meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                {
                    if (!this.writeMeisaiData())
                    {
                        return false;
                    }
                }
            }

            // Writes whatever is left after the last batch. It runs even when nothing was added
            // since the previous write.
            if (!this.writeMeisaiData())
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Joins two optional text fields. If both are null or empty it returns null. If only one
        /// has text, that one is returned with trailing whitespace trimmed. Otherwise both are
        /// trimmed and joined with STR_CRLF, e.g. "A " and "B" become "A" + STR_CRLF + "B".
        /// </summary>
        private string uniteItems(string item1, string item2)
        {
            if (string.IsNullOrEmpty(item1) && string.IsNullOrEmpty(item2))
            {
                return null;
            }
            if ((!string.IsNullOrEmpty(item1)) && string.IsNullOrEmpty(item2))
            {
                return item1.TrimEnd();
            }
            if ((!string.IsNullOrEmpty(item2)) && string.IsNullOrEmpty(item1))
            {
                return item2.TrimEnd();
            }
            return item1.TrimEnd() + STR_CRLF + item2.TrimEnd();
        }

        /// <summary>
        /// Builds detail and description records from ribcMeisaiCollection and writes them in
        /// batches, like the CinetV2 routine. It differs in four ways: deleted rows are skipped,
        /// detail DISP_NO is renumbered sequentially, spec lines start at the counter with no blank
        /// or padding lines, and description rows may trigger SetJigyoJodan on the detail list.
        /// </summary>
        private bool sendMeisaiDataRibc()
        {
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);
            // Renumbers details sequentially instead of copying the file's Disp_No. It goes back
            // to 1 at a row with Disp_No 1, and otherwise rises by one per row on the first
            // destination's pass. For example, full rows with Disp_No 1, 4, 9, 1 get 1, 2, 3, 1.
            int? dispNo = 1;
            // Kari_Meisai_No of the latest full row. Description lines use it as MEISAI_NO, and it
            // stays null until the first full row.
            long? newMeisai = null;
            int dispNoTekiyo = 1;

            // First throws on an empty torikomisakiList. The first destination's kbn is the pass
            // that advances dispNo.
            int? kanseiFlg = this.torikomisakiList.First().HanyoMeishoKbn;

            foreach (DObjRibcFileWork m in this.ribcMeisaiCollection)
            {
                // A deleted row produces no detail and no description records, and it changes no
                // counter.
                if (m.Del_flg)
                {
                    continue;
                }
                //各登録先区分共通設定
                foreach(VmCheckList c in this.torikomisakiList)
                {
                    int parentKbn = c.HanyoMeishoKbn.Value;

                    if (!m.Tekiyo_Gyo_Flg || m.Disp_No == 1)
                    {
                        if (m.Disp_No == 1)
                        {
                            dispNo = 1;
                        }
                        else if (parentKbn == kanseiFlg)
                        {
                            if (dispNo.HasValue)
                            {
                                dispNo = dispNo + 1;
                            }
                        }

                        // TEIKA_KG and MEISAI_TN both take m.TANKA. TEIKA_RT keeps its initial 1
                        // because this routine computes no rate. No external part code is set.
                        UdtDataTorikomiMeisaiDetail newMeisaiDetail = new UdtDataTorikomiMeisaiDetail()
                        {
                            //明細基本情報
                            MEISAI_NO = m.Kari_Meisai_No,//明細№をそのまま採用
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            UCHIWAKE_NO = m.Kari_Uchiwake_No,
                            OYA_MEISAI_NO = m.Kari_Oya_Meisai_No,
                            MOTO_TEI_KBN = parentKbn,
                            MEISAI_ZOKUSEI_KBN = m.Zokusei_Kbn,
                            MEISAI_SHUBETSU_KBN = m.Shubetsu_Kbn,//新規入力
                            KEI_KBN = m.Kei_Kbn,
                            TEIKA_KG = m.TANKA,
                            DISP_NO = dispNo,

                            //明細金額情報
                            TORIKOMI_GAIBU_SYSTEM_KBN = this.torikomiSetei.DATA_KEISHIKI,
                            MEISAI_SU = m.SURYO_SU,
                            MEISAI_SU_RT = 1,
                            HOKYU_RT = 1,
                            TANI_NM = m.TANI_NM,
                            TNKA_KAKE_RT = 1,
                            TEIKA_RT = 1,
                            MEISAI_TN = m.TANKA,
                            MEISAI_KG = m.KINGAKU,
                            KANKEIGIRI_FLG = false,
                            KAI_SHUBETSU_KBN = 0
                        };
                        #region 品名と備考

                        if ((this.torikomiSetei.BUI_FLG ?? false) && !string.IsNullOrEmpty(m.ZAIRYO_NM))
                        {
                            var buiKiho = m.ZAIRYO_NM.Replace(STR_CRLF, "\n").Split("\n".ToCharArray());
                            if (buiKiho.Length > 1)
                            {
                                newMeisaiDetail.BUI_NM = FileImportUtility.GetBuiMeisho(buiKiho[0]);
                                newMeisaiDetail.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(null, buiKiho[1], LINE_BYTE_LENGTH_32);
                            }
                            else
                            {
                                newMeisaiDetail.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(null, m.ZAIRYO_NM, LINE_BYTE_LENGTH_32);
                            }
                        }
                        else
                        {
                            newMeisaiDetail.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(null, m.ZAIRYO_NM, LINE_BYTE_LENGTH_32);
                        }
                        // Remarks are copied as they stand, without the trimming or joining used
                        // for CinetV2.
                        newMeisaiDetail.MEISAI_BIKO = m.BIKO_NM;
                        #endregion

                        #region 明細数量情報
                        newMeisaiDetail.MEISAI_SU_UCHI_KBN = 0;
                        newMeisaiDetail.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(newMeisaiDetail.MEISAI_SU, false);
                        #endregion

                        #region 明細金額情報
                        // Uses the file's amount kind when present, otherwise 0.
                        if (m.Kin_Uchi_Kbn.HasValue)
                        {
                            newMeisaiDetail.MEISAI_KIN_UCHI_KBN = m.Kin_Uchi_Kbn;
                        }
                        else
                        {
                            newMeisaiDetail.MEISAI_KIN_UCHI_KBN = 0;
                        }
                        newMeisaiDetail.MEISAI_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(newMeisaiDetail.MEISAI_TN, true);
                        #endregion

                        #region 企画仕様
                        // tekiyoflag is 1 when two or more of the three spec fields have text.
                        // When exactly one has text, it is 1 only if that field contains STR_CRLF
                        // or CheckStrLenB against 32 returns -1. When all are empty it is 0. The
                        // else-if chain can only reach the single non-empty field.
                        int tekiyoflag = 0;
                        string[] tmp = {m.KIKAKU_NM, m.KIKAKU_NM_2, m.KIKAKU_NM_3};
                        if (tmp.Count(x => !string.IsNullOrEmpty(x)) > 1)
                        {
                            tekiyoflag = 1;
                        }
                        else if (!string.IsNullOrEmpty(m.KIKAKU_NM))
                        {
                            if (m.KIKAKU_NM.Contains(STR_CRLF) || SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(m.KIKAKU_NM,32) == -1)
                            {
                                tekiyoflag = 1;
                            }
                        }
                        else if (!string.IsNullOrEmpty(m.KIKAKU_NM_2))
                        {
                            if (m.KIKAKU_NM_2.Contains(STR_CRLF) || SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(m.KIKAKU_NM_2,32) == -1)
                            {
                                tekiyoflag = 1;
                            }
                        }
                        else if (!string.IsNullOrEmpty(m.KIKAKU_NM_3))
                        {
                            if (m.KIKAKU_NM_3.Contains(STR_CRLF) || SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(m.KIKAKU_NM_3, 32) == -1)
                            {
                                tekiyoflag = 1;
                            }
                        }

                        newMeisaiDetail.TEKIYO_KAISHI_KBN = tekiyoflag;

                        this.meisaiDetailList.Add(newMeisaiDetail);
                        #endregion

                        // As in CinetV2, only the first destination's pass resets the counter and
                        // records the detail number that following description rows attach to.
                        if (parentKbn == this.torikomisakiList.First().HanyoMeishoKbn)
                        {
                            dispNoTekiyo = 1;
                            newMeisai = m.Kari_Meisai_No;
                        }
                    }

                    #region 摘要
                    // Counts from 0, so the first line takes dispNoTekiyo itself. Example: counter
                    // 1, field 1 gives two lines and field 2 one line, so the lines are numbered
                    // 1, 2, 3 and the counter becomes 4.
                    int tekiyoIndex = 0;

                    // Only null is tested, so an empty string still enters this block. Whether a
                    // record results then depends on what SplitString returns for empty text.
                    if (m.KIKAKU_NM != null)
                    {
                        if (m.Tekiyo_Gyo_Flg)
                        {
                            // Runs for a description row on the first destination's pass while no
                            // description line has been numbered since the last full row. The
                            // counter is not advanced until the end of the pass, so it can run
                            // once for each non-null spec field of the same row.
                            if (parentKbn == this.torikomisakiList.First().HanyoMeishoKbn && dispNoTekiyo == 1)
                            {
                                //事業区分
                                FileImportUtility.SetJigyoJodan(this.meisaiDetailList, newMeisai);
                            }

                        }

                        var tekiyos = new ObservableCollection<string>();
                        // Split on a char array treats each character of STR_CRLF as a separator
                        // on its own and keeps empty pieces between adjacent separators. Each
                        // piece is then cut to LINE_BYTE_LENGTH_32.
                        var tmpTekiyo = m.KIKAKU_NM.Split(STR_CRLF.ToArray());
                        foreach (var t in tmpTekiyo)
                        {
                            foreach (var s in SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(t, LINE_BYTE_LENGTH_32))
                            {
                                tekiyos.Add(s);
                            }
                        }

                        foreach (var tekiyo in tekiyos)
                        {
                            UdtDataTorikomiMeisaiTekiyo newTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                            {
                                //摘要基本情報
                                MEISAI_NO = newMeisai,
                                MOTO_TEI_KBN = parentKbn,
                                DISP_NO = dispNoTekiyo + tekiyoIndex,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = tekiyo
                            };
                            this.meisaiTekiyoList.Add(newTekiyo);
                            tekiyoIndex++;
                        }
                    }

                    if (m.KIKAKU_NM_2 != null)
                    {
                        if (m.Tekiyo_Gyo_Flg)
                        {
                            if (parentKbn == this.torikomisakiList.First().HanyoMeishoKbn && dispNoTekiyo == 1)
                            {
                                //事業区分
                                FileImportUtility.SetJigyoJodan(this.meisaiDetailList, newMeisai);
                            }
                        }

                        // Fields 2 and 3 are cut only by byte length and are not split on line
                        // breaks.
                        var Tekiyos = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(m.KIKAKU_NM_2, LINE_BYTE_LENGTH_32);

                        foreach (var Tekiyo in Tekiyos)
                        {
                            UdtDataTorikomiMeisaiTekiyo newTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                            {
                                //摘要基本情報
                                MEISAI_NO = newMeisai,
                                MOTO_TEI_KBN = parentKbn,
                                DISP_NO = dispNoTekiyo + tekiyoIndex,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = Tekiyo
                            };
                            this.meisaiTekiyoList.Add(newTekiyo);
                            tekiyoIndex++;
                        }
                    }

                    if (m.KIKAKU_NM_3 != null)
                    {
                        if (m.Tekiyo_Gyo_Flg)
                        {
                            if (parentKbn == this.torikomisakiList.First().HanyoMeishoKbn && dispNoTekiyo == 1)
                            {
                                //事業区分
                                FileImportUtility.SetJigyoJodan(this.meisaiDetailList, newMeisai);
                            }

                        }

                        var Tekiyos = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(m.KIKAKU_NM_3, LINE_BYTE_LENGTH_32);

                        foreach (var Tekiyo in Tekiyos)
                        {
                            UdtDataTorikomiMeisaiTekiyo newTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                            {
                                //摘要基本情報
                                MEISAI_NO = newMeisai,
                                MOTO_TEI_KBN = parentKbn,
                                DISP_NO = dispNoTekiyo + tekiyoIndex,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = Tekiyo
                            };
                            this.meisaiTekiyoList.Add(newTekiyo);
                            tekiyoIndex++;
                        }
                    }

                    #endregion

                    // Only the last destination's pass advances the counter, by the number of
                    // lines written, so all destinations share the same DISP_NO values.
                    if (parentKbn == this.torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        dispNoTekiyo += tekiyoIndex;
                    }
                }

                // Same batch rule as CinetV2: the size is checked after every destination of a
                // row, and a failed write aborts with false.
                if (this.meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                {
                    if (!this.writeMeisaiData())
                    {
                        return false;
                    }
                }
            }

            // Final write for the remainder, made even when the lists gained nothing since the
            // last write.
            if (!this.writeMeisaiData())
            {
                return false;
            }

            return true;
        }
    }
}
