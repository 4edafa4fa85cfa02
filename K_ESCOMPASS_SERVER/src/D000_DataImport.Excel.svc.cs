/*
 * Turns the rows read from an Excel import into the record lists for detail lines, their tekiyo
 * text lines and their estimate remarks, and hands them to writeMeisaiData in batches. Each record
 * is processed once per destination in torikomisakiList, and each row built is stamped with that
 * destination's HanyoMeishoKbn. Rows with Tekiyo_Gyo_Flg unset become detail rows and become the
 * current detail for the rows after them. Flagged rows add their remarks and tekiyo lines to that
 * current detail through the shared tekiyoMeisaiNo and tekiyoGyoIndex. The lists are sent whenever
 * they reach SEND_MEISAI_COUNT entries, and once more at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    public partial class D000_DataImport : K_ESCOMPASS_SERVER.Base.KServiceBase, ID000_DataImport
    {
        #region "明細データ上り送信"
        /// <summary>明細データ上り送信（excel）</summary>
        private bool sendMeisaiDataExcel()
        {
            // Next display number for the current detail's tekiyo lines. It resets to 1 when a
            // detail row is handled for the first destination, and it advances only after the last
            // destination, so every destination gets the same numbering for a record.
            int tekiyoGyoIndex = 1;

            // Meisai number of the most recent detail row. Tekiyo rows and tekiyo lines attach to
            // it, and it stays null for any tekiyo row that comes before the first detail row.
            long? tekiyoMeisaiNo = null;
            // All three lists are recreated on each call, so rows from an earlier run are never
            // carried over.
            this.meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>();
            this.meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>();
            this.meisaiDalrivoBikoList = new List<UdtDataTorikomiMeisaiDalrivoBiko>();

            foreach (var record in excelMeisaiCollection)
            {
                // Reset for each record. It lets the estimate remark of a tekiyo row be appended
                // only once, even though the inner loop runs once per destination and only one
                // remark entry exists per meisai number.
                bool ctrlNgMassageFlag = false;
                foreach (var toriMimi in torikomisakiList)
                {
                    // 元定区分
                    int mototeiKbn = (int)toriMimi.HanyoMeishoKbn;
                    // #581982 4.3.2 K_ESCOMPASS ｾｯﾄ発注機能 明細項目を取込む機能(2) 
                    if (!record.Tekiyo_Gyo_Flg)
                    {
                        // 明細データ詳細登録用
                        UdtDataTorikomiMeisaiDetail detail = new UdtDataTorikomiMeisaiDetail();
                        // A detail row copies the record's provisional numbers, its display order
                        // and its classification codes as they stand.
                        detail.MEISAI_NO = record.Kari_Meisai_No;
                        detail.OYA_MEISAI_NO = record.Kari_Oya_Meisai_No;
                        detail.UCHIWAKE_NO = record.Kari_Uchiwake_No;
                        detail.DISP_NO = record.DispNo;
                        detail.MEISAI_ZOKUSEI_KBN = record.Zokusei_Kbn;
                        detail.MEISAI_SHUBETSU_KBN = record.Shubetsu_Kbn;
                        detail.KEI_KBN = record.Kei_Kbn;
                        // An empty name or unit leaves the detail's default value in place rather
                        // than storing an empty string.
                        if (!string.IsNullOrEmpty(record.Meisho))
                        {
                            detail.MEISAI_NM = record.Meisho;
                        }
                        if (!string.IsNullOrEmpty(record.Tani))
                        {
                            detail.TANI_NM = record.Tani;
                        }

                        // #590347 K_ESCOMPASS 明細明細項目 取込機能について④ ３．文字のついた数字データ（円を含む）の場合
                        if (record.Suryo != null)
                        {
                            detail.MEISAI_SU = record.Suryo;
                        }
                        detail.MEISAI_TN = record.Tanka;
                        detail.MEISAI_KG = record.Kingaku;
                        detail.MEISAI_BIKO = record.Biko;
                        detail.TANKA_NM = record.TankaUe; // #590881 対応
                        detail.KG_NM = record.KingakuUe; // #590881 対応
                        detail.EXC_MAKER_TEIKA_KG = record.MakerTeika;
                        // #581984 対応
                        detail.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        // #588355
                        detail.MOTO_TEI_KBN = mototeiKbn;
                        // #588746
                        detail.MEISAI_SU_RT = 1;
                        // The quantity, supplement and unit price multiplier rates all start at 1.
                        detail.HOKYU_RT = 1;
                        detail.TNKA_KAKE_RT = 1;
                        // #588761
                        if (record.Teika != null && record.Teika != Decimal.Zero)
                        {
                            // With a nonzero list price, the ratio is unit price divided by list
                            // price, rounded to 4 places with the default banker's rounding: 750 /
                            // 1000 gives 0.75, and 1 / 3 gives 0.3333. A missing or zero unit
                            // price gives 0. A missing or zero list price gives 1.
                            detail.TEIKA_KG = record.Teika;
                            // #588761 対応
                            if (record.Tanka != null && record.Tanka != Decimal.Zero)
                            {
                                detail.TEIKA_RT = Math.Round((decimal)(record.Tanka / record.Teika), 4);
                            }
                            else
                            {
                                detail.TEIKA_RT = 0;
                            }
                        }
                        else
                        {
                            // #588761 対応
                            detail.TEIKA_RT = 1;
                        }
                        detail.KANKEIGIRI_FLG = false;
                        detail.KAI_SHUBETSU_KBN = 0;
                        // #593367
                        detail.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(detail.MEISAI_SU, false);
                        detail.MEISAI_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(detail.MEISAI_TN, true);
                        detail.MEISAI_SU_UCHI_KBN = 0;
                        detail.MEISAI_KIN_UCHI_KBN = record.Kin_Uchi_Kbn;
                        // #587691 条件 BugNO:590244[機能] K_ESCOMPASS 明細項目取込機能について⑤適用行の数行を一つのセルに収める機能 対応
                        if (new string[] { record.Tekiyo1, record.Tekiyo2, record.Tekiyo3 }.Count(x => !string.IsNullOrEmpty(x)) > 1 ||
                            ((!string.IsNullOrEmpty(record.Tekiyo1) && record.Tekiyo1.Contains(STR_CRLF)) ||
                            (!string.IsNullOrEmpty(record.Tekiyo2) && record.Tekiyo2.Contains(STR_CRLF)) ||
                            (!string.IsNullOrEmpty(record.Tekiyo3) && record.Tekiyo3.Contains(STR_CRLF))))
                        {
                            detail.TEKIYO_KAISHI_KBN = 1;
                        }
                        else
                        {
                            detail.TEKIYO_KAISHI_KBN = 0;
                        }
                        meisaiDetailList.Add(detail);


                        // #590340対応 
                        if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            // Only the first destination's pass resets the numbering. Because
                            // destinations are visited in list order, the later passes for the
                            // same record reuse this meisai number.
                            tekiyoGyoIndex = 1;
                            tekiyoMeisaiNo = record.Kari_Meisai_No;
                        }

                        if (!string.IsNullOrEmpty(record.Bui))
                        {
                            // The detail was already added to the list, but the list holds this
                            // same instance, so BUI_NM still reaches the listed row.
                            detail.BUI_NM = record.Bui;
                        }

                        // 積算備考登録用
                        UdtDataTorikomiMeisaiDalrivoBiko dalrivoBiko = new UdtDataTorikomiMeisaiDalrivoBiko();
                        dalrivoBiko.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        dalrivoBiko.MEISAI_NO = record.Kari_Meisai_No;
                        dalrivoBiko.SEKISAN_BIKO = record.SekisanBiko;
                        // Duplicates are checked on property number and meisai number only, not
                        // destination, so only the first destination's remark entry is kept.
                        if (meisaiDalrivoBikoList.Where(x => x.BUKEN_NO == torikomiSetei.BUKEN_NO && x.MEISAI_NO == record.Kari_Meisai_No).Count() == 0)
                        {
                            meisaiDalrivoBikoList.Add(dalrivoBiko);
                        }
                    }
                    else
                    {
                        // 備考の集計
                        var detailDataTorikomiDetail = meisaiDetailList.Where(
                            A => A.MEISAI_NO == tekiyoMeisaiNo && A.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty().First();
                        // The lookup finds the current detail for this destination, or null if
                        // there is none. An empty remark first becomes STR_CRLF, so an empty
                        // MEISAI_BIKO plus Biko "x" ends up as STR_CRLF + STR_CRLF + "x".
                        if (detailDataTorikomiDetail != null)
                        {
                            if (string.IsNullOrEmpty(detailDataTorikomiDetail.MEISAI_BIKO))
                            {
                                detailDataTorikomiDetail.MEISAI_BIKO = STR_CRLF;
                            }
                            detailDataTorikomiDetail.MEISAI_BIKO = detailDataTorikomiDetail.MEISAI_BIKO + STR_CRLF + record.Biko;
                        }
                        // Unlike the detail lookup, this one matches on meisai number alone,
                        // because the remark list holds one entry per number.
                        var sekisanBikoDataTorikomi = meisaiDalrivoBikoList.Where(A => A.MEISAI_NO == tekiyoMeisaiNo).DefaultIfEmpty().First();
                        if (sekisanBikoDataTorikomi != null)
                        {
                            // After the first destination appends the remark, the flag blocks the
                            // others from appending the same text again.
                            if (ctrlNgMassageFlag == false)
                            {
                                if (string.IsNullOrEmpty(sekisanBikoDataTorikomi.SEKISAN_BIKO))
                                {
                                    sekisanBikoDataTorikomi.SEKISAN_BIKO = STR_CRLF;
                                }
                                sekisanBikoDataTorikomi.SEKISAN_BIKO = sekisanBikoDataTorikomi.SEKISAN_BIKO + STR_CRLF + record.SekisanBiko;
                                ctrlNgMassageFlag = true;
                            }
                        }
                    }

                    // v6c 明細備考取込機能
                    int tekiyoGyoIndexGroupBy = 0;
                    // #587691 条件 BugNO:590244[機能] K_ESCOMPASS 明細項目取込機能について⑤適用行の数行を一つのセルに収める機能 対応
                    string[] tekiyoOfGroup = new string[] { record.Tekiyo1, record.Tekiyo2, record.Tekiyo3 };
                    // A tekiyo row with exactly one filled column and no line break first gets an
                    // entry with no TEKIYO_NM at the current index. This shifts the text entry
                    // that follows it by one display number.
                    if (record.Tekiyo_Gyo_Flg)
                    {
                        if (tekiyoOfGroup.Where(x => !string.IsNullOrEmpty(x)).Count() == 1)
                        {
                            if (!tekiyoOfGroup.Where(x => !string.IsNullOrEmpty(x)).First().Contains(STR_CRLF))
                            {
                                if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn &&
                                    tekiyoGyoIndex == 1)
                                {
                                    // Called only in the first destination's pass, and only while
                                    // no tekiyo line has yet been numbered for the current detail.
                                    FileImportUtility.SetJigyoJodan(this.meisaiDetailList, tekiyoMeisaiNo);
                                }

                                UdtDataTorikomiMeisaiTekiyo wTekiyo = new UdtDataTorikomiMeisaiTekiyo();
                                wTekiyo.MEISAI_NO = tekiyoMeisaiNo;
                                wTekiyo.MOTO_TEI_KBN = mototeiKbn;
                                wTekiyo.DISP_NO = tekiyoGyoIndex + tekiyoGyoIndexGroupBy;
                                // #590907
                                wTekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                                meisaiTekiyoList.Add(wTekiyo);
                                tekiyoGyoIndexGroupBy++;
                            }
                        }
                    }

                    // Each filled column is split into lines by turning STR_CRLF into "\n" and
                    // splitting on it. Each line becomes a tekiyo entry for the current meisai
                    // number. This happens for detail rows too, whose numbering has just restarted
                    // at 1.
                    if (!string.IsNullOrEmpty(record.Tekiyo1))
                    {
                        if (record.Tekiyo_Gyo_Flg)
                        {
                            // #590340対応
                            if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn &&
                                tekiyoGyoIndex == 1)
                            {
                                FileImportUtility.SetJigyoJodan(this.meisaiDetailList, tekiyoMeisaiNo);
                            }
                        }

                        // v6c明細備考取込機能 #583822 対応
                        foreach (var tekiyo in record.Tekiyo1.Replace(STR_CRLF, "\n").Split("\n".ToCharArray()).Select((kikaku, index) => new { kikaku, index }))
                        {
                            UdtDataTorikomiMeisaiTekiyo wTekiyo = new UdtDataTorikomiMeisaiTekiyo();
                            wTekiyo.MEISAI_NO = tekiyoMeisaiNo;
                            wTekiyo.MOTO_TEI_KBN = mototeiKbn;
                            // v6c明細備考取込機能 #583822 変更
                            wTekiyo.DISP_NO = tekiyoGyoIndex + tekiyoGyoIndexGroupBy + tekiyo.index;
                            // #590907
                            wTekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            wTekiyo.TEKIYO_NM = tekiyo.kikaku;
                            meisaiTekiyoList.Add(wTekiyo);
                        }
                        // v6c明細備考取込機能 #583822 変更
                        tekiyoGyoIndexGroupBy += record.Tekiyo1.Replace(STR_CRLF, "\n").Split("\n".ToCharArray()).Length;
                    }

                    // Same handling as Tekiyo1, numbered after Tekiyo1's lines.
                    if (!string.IsNullOrEmpty(record.Tekiyo2))
                    {
                        if (record.Tekiyo_Gyo_Flg)
                        {
                            // #590340対応
                            if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn &&
                                tekiyoGyoIndex == 1)
                            {
                                FileImportUtility.SetJigyoJodan(this.meisaiDetailList, tekiyoMeisaiNo);
                            }
                        }

                        // v6c明細備考取込機能 #583822 対応
                        foreach (var tekiyo in record.Tekiyo2.Replace(STR_CRLF, "\n").Split("\n".ToCharArray()).Select((kikaku, index) => new { kikaku, index }))
                        {
                            UdtDataTorikomiMeisaiTekiyo wTekiyo = new UdtDataTorikomiMeisaiTekiyo();
                            wTekiyo.MEISAI_NO = tekiyoMeisaiNo;
                            wTekiyo.MOTO_TEI_KBN = mototeiKbn;
                            // v6c明細備考取込機能 #583822 変更
                            wTekiyo.DISP_NO = tekiyoGyoIndex + tekiyoGyoIndexGroupBy + tekiyo.index;
                            // #590907
                            wTekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            wTekiyo.TEKIYO_NM = tekiyo.kikaku;
                            meisaiTekiyoList.Add(wTekiyo);
                        }
                        // v6c明細備考取込機能 #583822 変更
                        tekiyoGyoIndexGroupBy += record.Tekiyo2.Replace(STR_CRLF, "\n").Split("\n".ToCharArray()).Length;
                    }

                    // Same handling again, numbered after the lines of Tekiyo1 and Tekiyo2.
                    if (!string.IsNullOrEmpty(record.Tekiyo3))
                    {
                        if (record.Tekiyo_Gyo_Flg)
                        {
                            // 590340対応
                            if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn &&
                                tekiyoGyoIndex == 1)
                            {
                                FileImportUtility.SetJigyoJodan(this.meisaiDetailList, tekiyoMeisaiNo);
                            }
                        }

                        // v6c明細備考取込機能 #583822 対応
                        foreach (var tekiyo in record.Tekiyo3.Replace(STR_CRLF, "\n").Split("\n".ToCharArray()).Select((kikaku, index) => new { kikaku, index }))
                        {
                            UdtDataTorikomiMeisaiTekiyo wTekiyo = new UdtDataTorikomiMeisaiTekiyo();
                            wTekiyo.MEISAI_NO = tekiyoMeisaiNo;
                            wTekiyo.MOTO_TEI_KBN = mototeiKbn;
                            // v6c明細備考取込機能 #583822 変更
                            wTekiyo.DISP_NO = tekiyoGyoIndex + tekiyoGyoIndexGroupBy + tekiyo.index;
                            // #590907
                            wTekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            wTekiyo.TEKIYO_NM = tekiyo.kikaku;
                            meisaiTekiyoList.Add(wTekiyo);
                        }
                        // v6c明細備考取込機能 #583822 変更
                        tekiyoGyoIndexGroupBy += record.Tekiyo3.Replace(STR_CRLF, "\n").Split("\n".ToCharArray()).Length;
                    }

                    // The index moves forward only in the last destination's pass. In the example
                    // above it goes from 1 to 4, so the next record's lines continue from 4 for
                    // every destination.
                    if (mototeiKbn == torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        tekiyoGyoIndex += tekiyoGyoIndexGroupBy;
                    }
                }
                // Checked only after all destinations of a record are done, so each record's rows
                // are added in full before a batch is written.
                if (meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                {
                    // クライアントに分割して送信
                    if (!writeMeisaiData())
                    {
                        // A failed batch write stops the import at once, and the rest of the
                        // records are not processed.
                        return false;
                    }
                }
            }

            // クライアントに分割して送信
            if (!writeMeisaiData())
            {
                // The last write sends whatever is left below the batch size. Its failure also
                // makes the whole call return false.
                return false;
            }

            // 特に異常なければ
            return true;
        }
        #endregion
    }
}
