/*
 * Turns rows read from three import sources (mitsumorikunMeisaiCollection,
 * cp3ExcelMeisaiCollection and setsubiExcelMeisaiCollection) into UdtDataTorikomiMeisaiDetail rows
 * and their attached UdtDataTorikomiMeisaiTekiyo text lines. Small helpers trim note text, map
 * division codes and repack a color value. Each send method replaces the shared meisaiDetailList
 * and meisaiTekiyoList buffers and emits one copy of every source row per entry in
 * torikomisakiList. It passes the buffers to writeMeisaiData whenever the detail count reaches
 * SEND_MEISAI_COUNT, and once more at the end. The two Excel senders carry parentMeisaiNo and a
 * running dispNo from row to row, so tekiyo-only rows hang their lines on the last detail row and
 * continue its numbering. A false from writeMeisaiData stops the loop and is returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    public partial class D000_DataImport : KServiceBase, ID000_DataImport
    {
        #region Private Methods

        /// <summary>
        /// 摘要欄, 備考より, CRLFを削除
        /// </summary>
        /// <param name="udtDetailList"></param>
        private void cutCrlfFrmMeisaiBiko(IList<UdtDataTorikomiMeisaiDetail> udtDetailList)
        {
            // Trailing empty segments of MEISAI_BIKO, split on STR_CRLF, are dropped and the kept
            // segments are rejoined with STR_CRLF. Example: segments "A", "B", "", "" keep indices
            // 0 and 1 and give A + STR_CRLF + B. When only the first segment has text, the segment
            // count decides the delimiter: one STR_CRLF follows it when there are two segments or
            // more than three, and none when there are exactly three. When no segment has text,
            // MEISAI_BIKO becomes null.
            string[] sCRLF = { STR_CRLF };
            foreach (var udt in udtDetailList)
            {
                // Null or empty notes are left exactly as they are.
                if (string.IsNullOrEmpty(udt.MEISAI_BIKO))
                {
                    continue;
                }

                var bikoSplit = udt.MEISAI_BIKO.Split(sCRLF, StringSplitOptions.None).ToList();
                // Despite its name, this collects the indices of segments that have text; the
                // largest one marks the last segment worth keeping.
                var emptyBikoIndex = bikoSplit.Select((n, index) => new { n, index = index }).ToDictionary(n => n.index, n => n.n)
                                         .Where(A => !string.IsNullOrEmpty(A.Value)).Select(A => A.Key).ToArray();
                // Stays null when every segment is empty, and that null is then written back to
                // MEISAI_BIKO.
                var newBiko = (string) null;

                if (emptyBikoIndex.Count() > 0)
                {
                    var maxEmptyIndex = emptyBikoIndex.Max();

                    // Only the first segment has text here; the branches below decide from the
                    // segment count alone whether one delimiter survives after it.
                    if (maxEmptyIndex == 0)
                    {
                        newBiko = bikoSplit[0];
                        if (bikoSplit.Count > 3)
                        {
                            newBiko += STR_CRLF;
                        }
                        else if (bikoSplit.Count == 2)
                        {
                            newBiko += STR_CRLF;
                        }
                    }
                    else
                    {
                        // Every segment up to the last non-empty one is kept, including empty ones
                        // in between, so inner blank lines survive and only trailing ones go.
                        for (var i = 0; i <= maxEmptyIndex; i++)
                        {
                            newBiko += bikoSplit[i];
                            if (i < maxEmptyIndex)
                            {
                                newBiko += STR_CRLF;
                            }
                        }
                    }
                }

                udt.MEISAI_BIKO = newBiko;
            }
        }

        /// <summary>
        /// 自上大行　とdelimiter結合し返す
        /// </summary>
        /// <param name="jodan"></param>
        /// <param name="gedan"></param>
        /// <returns></returns>
        private string concatJodanGedan(string jodan, string gedan)
        {

            // The delimiter is added only when the upper part has text, so an empty upper part
            // never produces a leading STR_CRLF; the lower part is returned unchanged in that
            // case.
            return !string.IsNullOrEmpty(jodan) ? jodan + STR_CRLF + gedan : gedan;
        }

        /// <summary>
        /// 均等割区分を変換する
        /// </summary>
        /// <param name="kintowariKbn"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private int? convertKintowariKbn(int? kintowariKbn)
        {
            // Source codes 1, 2, 3, 4 and 5 become 0, 3, 2, 1 and 3, so 2 and 5 share a result.
            // Null and any other value give null.
            switch (kintowariKbn)
            {
                case 1:
                    return 0;
                case 2:
                    return 3;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 3;
                default:
                    return null;
            }
        }

        /// <summary>
        /// bgr（BGR値）をcolor(HTML用色データ形式)に変換
        /// </summary>
        /// <param name="colorCode"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private int? convertColor(int? colorCode)
        {
            // A null color passes through as null; otherwise the packed value is read with blue in
            // the high byte and red in the low byte, and an opaque ARGB integer comes back.
            if (colorCode == null)
            {
                return null;
            }

            Color color = new Color();
            // Values from 0 to 0xFFFFFF give six hex digits after padding, so the three substrings
            // below are the high, middle and low bytes in that order.
            string hexColor = Convert.ToString(colorCode.Value, 16).PadLeft(6, '0');
            byte red = Convert.ToByte(Convert.ToInt32(hexColor.Substring(0, 2), 16));
            byte green = Convert.ToByte(Convert.ToInt32(hexColor.Substring(2, 2), 16));
            byte blue = Convert.ToByte(Convert.ToInt32(hexColor.Substring(4, 2), 16));
            // The high byte, held in red, goes into the blue channel, and the low byte, held in
            // blue, goes into the red channel. Example: 255 gives "0000ff", so FromArgb(255, 255,
            // 0, 0), pure red, and ToArgb returns 0xFFFF0000 as a signed int, -65536.
            color = Color.FromArgb(255, blue, green, red);
            return color.ToArgb();
        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// 見積くんファイル 取込：明細情報送信
        /// </summary>
        /// <returns>
        /// true: 成功
        /// false: 失敗
        /// </returns>
        /// <remarks>
        /// <para>見積くんファイル 取込-見積くんファイル取込.xlsx参照
        /// Uc_DataImport.SendMeisaiDataMitsumorikun() </para>
        /// </remarks>
        private bool sendMeisaiDataMitsumorikun()
        {
            // Both buffers are replaced with new lists, so rows still held in these fields are
            // discarded; the capacity only presizes them.
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);

            // Each source row yields one detail per target in torikomisakiList. All copies share
            // MEISAI_NO and differ only in MOTO_TEI_KBN, which takes the target's HanyoMeishoKbn.
            foreach (var detailMitsumorikun in mitsumorikunMeisaiCollection)
            {
                foreach (var torikomisaki in torikomisakiList)
                {
                    int hanyoMeishoKbn = (int)torikomisaki.HanyoMeishoKbn;

                    var udtMeisai = new UdtDataTorikomiMeisaiDetail();
                    udtMeisai.MEISAI_NO = detailMitsumorikun.ID;
                    udtMeisai.BUKEN_NO = torikomiSetei.BUKEN_NO;
                    udtMeisai.UCHIWAKE_NO = detailMitsumorikun.ConstructionID;
                    udtMeisai.MOTO_TEI_KBN = hanyoMeishoKbn;
                    udtMeisai.MEISAI_ZOKUSEI_KBN = detailMitsumorikun.Zokusei_Kbn;
                    udtMeisai.MEISAI_SHUBETSU_KBN = detailMitsumorikun.Shubetsu_Kbn;
                    udtMeisai.KEI_KBN = detailMitsumorikun.Kei_Kbn;
                    udtMeisai.MEISAI_NM = detailMitsumorikun.MaterialName2;
                    udtMeisai.SEKEI_SU = detailMitsumorikun.Quantity;
                    udtMeisai.TEIKA_KG = detailMitsumorikun.FixedPrice;
                    udtMeisai.DISP_NO = detailMitsumorikun.OrderNo;
                    udtMeisai.TORIKOMI_GAIBU_SYSTEM_KBN = torikomiSetei.DATA_KEISHIKI;
                    udtMeisai.TORIKOMI_GAIBU_BUZAI_CD = detailMitsumorikun.MaterialCode;
                    udtMeisai.MEISAI_SU = detailMitsumorikun.Quantity;
                    udtMeisai.MEISAI_SU_RT = 1;
                    udtMeisai.HOKYU_RT = 1;
                    udtMeisai.TANI_NM = detailMitsumorikun.QuantityUnit;
                    udtMeisai.TNKA_KAKE_RT = detailMitsumorikun.CostRate;
                    udtMeisai.TEIKA_RT = 1;
                    // 見積くんファイルは計算式の設定無し 20150401 ADD START
                    udtMeisai.MEISAI_TN = detailMitsumorikun.CostPrice;
                    // This source carries no formula, so the amount is quantity times cost price.
                    // Example: 3 at 1500 gives 4500.
                    udtMeisai.MEISAI_KG = detailMitsumorikun.Quantity * detailMitsumorikun.CostPrice;
                    // 20150401 ADD END
                    udtMeisai.MEISAI_BIKO = detailMitsumorikun.Comment;
                    udtMeisai.KANKEIGIRI_FLG = false;
                    udtMeisai.KAI_SHUBETSU_KBN = 0;
                    udtMeisai.MAKER_NM = detailMitsumorikun.MakerName;
                    // 金額、単価の内消しフラグは常にOFFにする 20150401 ADD START
                    udtMeisai.MEISAI_SU_UCHI_KBN = 0;
                    // The decimal-place counts are derived from values already set, so MEISAI_SU
                    // and MEISAI_TN must be assigned before these calls.
                    udtMeisai.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtMeisai.MEISAI_SU, false);
                    udtMeisai.MEISAI_KIN_UCHI_KBN = 0;
                    udtMeisai.MEISAI_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtMeisai.MEISAI_TN, true);
                    // 20150401 ADD END
                    udtMeisai.TEKIYO_KAISHI_KBN = 0;

                    meisaiDetailList.Add(udtMeisai);

                    // Exactly one tekiyo line is written per detail copy. It is always at DISP_NO
                    // 1 and holds MaterialName3.
                    var udtExkihon = new UdtDataTorikomiMeisaiTekiyo();
                    udtExkihon.MEISAI_NO = udtMeisai.MEISAI_NO;
                    udtExkihon.MOTO_TEI_KBN = udtMeisai.MOTO_TEI_KBN;
                    udtExkihon.DISP_NO = 1;
                    udtExkihon.BUKEN_NO = udtMeisai.BUKEN_NO;
                    udtExkihon.TEKIYO_NM = detailMitsumorikun.MaterialName3;
                    meisaiTekiyoList.Add(udtExkihon);
                }

                // The size check runs once per source row, after all its target copies. A batch
                // can therefore exceed SEND_MEISAI_COUNT by up to the number of targets minus one.
                if (meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                {
                    if (!writeMeisaiData())
                    {
                        return false;
                    }
                }
            }

            // This final write runs even when the last batch was just sent or no rows were read,
            // so writeMeisaiData is called at least once per send.
            if (!writeMeisaiData())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Excelファイル 取込：明細情報送信
        /// </summary>
        /// <returns>
        /// true: 成功
        /// false: 失敗
        /// </returns>
        /// <remarks>
        /// <para>Excelファイル 取込-CP3Excelデータ取込.xlsx参照
        /// Uc_DataImport.SendMeisaiDataCp3() </para>
        /// </remarks>
        private bool sendMeisaiDataCp3Excel()
        {
            // Same buffer replacement as the other senders; any unsent rows in these fields are
            // discarded.
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);

            // parentMeisaiNo and dispNo persist across source rows. A detail row sets them, and
            // later tekiyo-only rows attach their lines to that parent and continue its numbering.
            // Before the first detail row they are null and 1.
            long? parentMeisaiNo = null;
            int dispNo = 1;
            foreach (var detailCp3Excel in cp3ExcelMeisaiCollection)
            {
                foreach (var torikomisaki in torikomisakiList)
                {
                    int hanyoMeishoKbn = (int)torikomisaki.HanyoMeishoKbn;
                    // True only when TekiyoGyoFlg is false. Such a row becomes a detail; a flagged
                    // row only adds tekiyo lines below the current parent.
                    if (!detailCp3Excel.TekiyoGyoFlg == true)
                    {
                        var udtMeisai = new UdtDataTorikomiMeisaiDetail();
                        udtMeisai.MEISAI_NO = detailCp3Excel.MeisaiNo;
                        udtMeisai.UCHIWAKE_NO = detailCp3Excel.UchiwakeNo;
                        udtMeisai.DISP_NO = detailCp3Excel.DispNo;
                        udtMeisai.MEISAI_ZOKUSEI_KBN = detailCp3Excel.ZokuseiKbn;
                        udtMeisai.MEISAI_SHUBETSU_KBN = detailCp3Excel.ShubetsuKbn;
                        udtMeisai.KEI_KBN = detailCp3Excel.KeiKbn;
                        if (!string.IsNullOrEmpty(detailCp3Excel.Kigo))
                            udtMeisai.KIGO_NM = detailCp3Excel.Kigo;
                        udtMeisai.BUI_NM = detailCp3Excel.Bui;
                        // 区分によって明細名取込（見積くん：上、資機材CARD：下）
                        udtMeisai.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(detailCp3Excel.MeishoUe, detailCp3Excel.MeishoShita, LINE_BYTE_LENGTH_32);

                        udtMeisai.MEISAI_SU = detailCp3Excel.Suryo;

                        udtMeisai.TANI_NM = detailCp3Excel.Tani;

                        udtMeisai.MEISAI_TN = detailCp3Excel.Tanka;

                        udtMeisai.MEISAI_KG = detailCp3Excel.Kingaku;

                        // 20150319 MOD START
                        if (this.isExcelTorikomiKaiso == true)
                        {
                            udtMeisai.MEISAI_BIKO = detailCp3Excel.BikoShita;
                        }
                        else
                        {
                            // 区分によって備考取込（見積くん：上、資機材CARD：下）
                            udtMeisai.MEISAI_BIKO = FileImportUtility.GetMeishoOrBiko(detailCp3Excel.BikoUe, detailCp3Excel.BikoShita, LINE_BYTE_LENGTH_BIKO_20);
                        }
                        // 20150319 MOD END
                        udtMeisai.BUKEN_NO = this.torikomiSetei.BUKEN_NO;
                        udtMeisai.MOTO_TEI_KBN = hanyoMeishoKbn;
                        udtMeisai.MEISAI_SU_RT = 1;
                        udtMeisai.HOKYU_RT = 1;
                        udtMeisai.TNKA_KAKE_RT = 1;
                        // TEIKA_KG stays unset when the list price is zero or missing.
                        if (detailCp3Excel.Teika != 0 && detailCp3Excel.Teika != null)
                        {
                            udtMeisai.TEIKA_KG = detailCp3Excel.Teika;
                        }
                        // The rate is 1 with no list price, 0 with a list price but no unit price,
                        // and otherwise unit price over list price rounded to four places.
                        // Examples: 750 over 1000 gives 0.75, and 1 over 3 gives 0.3333.
                        udtMeisai.TEIKA_RT = detailCp3Excel.Teika == 0 || detailCp3Excel.Teika == null ? 1
                                                  : detailCp3Excel.Tanka == 0 || detailCp3Excel.Tanka == null ? 0
                                                  : Math.Round(((decimal)detailCp3Excel.Tanka / (decimal)detailCp3Excel.Teika), 4);
                        udtMeisai.KANKEIGIRI_FLG = false;
                        udtMeisai.KAI_SHUBETSU_KBN = 0;
                        udtMeisai.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtMeisai.MEISAI_SU, false);
                        // Unlike the other two senders, the unit-price decimal count is fixed at 0
                        // here rather than derived from MEISAI_TN.
                        udtMeisai.MEISAI_TN_SHOSU_KETA = 0;
                        udtMeisai.MEISAI_SU_UCHI_KBN = 0;
                        udtMeisai.MEISAI_KIN_UCHI_KBN = detailCp3Excel.KinUchiKbn;
                        // Any upper spec text sets the flag that tekiyo lines follow; only when it
                        // is empty does the lower text decide.
                        if (!string.IsNullOrEmpty(detailCp3Excel.KikakuUe))
                        {
                            udtMeisai.TEKIYO_KAISHI_KBN = 1;
                        }
                        else
                        {
                            // 20150402 MOD START 改行をチェックする
                            bool findLineFlg = false;
                            if (!string.IsNullOrEmpty(detailCp3Excel.KikakuShita))
                            {
                                // A newline, or a -1 from CheckStrLenB against
                                // LINE_BYTE_LENGTH_32, sets the flag; otherwise TEKIYO_KAISHI_KBN
                                // stays 0.
                                if (detailCp3Excel.KikakuShita.Contains("\n") || CommonUtility.CheckStrLenB(detailCp3Excel.KikakuShita, LINE_BYTE_LENGTH_32) == -1)
                                {
                                    findLineFlg = true;
                                }
                            }
                            udtMeisai.TEKIYO_KAISHI_KBN = findLineFlg == true ? 1 : 0;
                            // 20150402 MOD END
                        }
                        udtMeisai.TORIKOMI_BIKO_2 = detailCp3Excel.Biko2;
                        udtMeisai.TORIKOMI_BIKO_3 = detailCp3Excel.Biko3;
                        udtMeisai.TORIKOMI_BUGAKARI = detailCp3Excel.Bugakari;
                        udtMeisai.TORIKOMI_KOSU_SHUBETSU_CD = detailCp3Excel.KohiShubetsu;
                        udtMeisai.TORIKOMI_TEI_KAKERITSU_CD = detailCp3Excel.TeiKakeritsuCd;

                        meisaiDetailList.Add(udtMeisai);

                        // CP3Excel明細情報.項目.AREAの値と先頭の取込先情報.項目.HANYO_MEISHO_KBNの値が一致する場合
                        if (hanyoMeishoKbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            dispNo = 1;
                            // CP3Excel明細情報.項目.MEISAI_NOより親明細No.を格納
                            parentMeisaiNo = detailCp3Excel.MeisaiNo;
                        }
                    }
                    // k counts the tekiyo lines this row adds for the current target. It restarts
                    // for each target, and only the last target's count moves dispNo.
                    int k = 0;

                    // Lines are written for rows with upper spec text and for every tekiyo-only
                    // row, even when that row's text is empty, so placeholder lines keep the
                    // layout.
                    if (!string.IsNullOrEmpty(detailCp3Excel.KikakuUe) || detailCp3Excel.TekiyoGyoFlg)
                    {
                        // CP3Excel明細情報.項目.TEKIYO_GYO_FLGがTrueかつ、表示順番号が1の場合
                        if (detailCp3Excel.TekiyoGyoFlg && dispNo == 1)
                        {
                            // CP3Excel明細情報より明細名を格納した取込明細情報を現在の取込明細情報の前に格納
                            FileImportUtility.SetJigyoJodan(meisaiDetailList, parentMeisaiNo);
                        }

                        //上段
                        if (string.IsNullOrEmpty(detailCp3Excel.KikakuUe))
                        {
                            var udtExkihonKami = new UdtDataTorikomiMeisaiTekiyo();
                            udtExkihonKami.MEISAI_NO = parentMeisaiNo;
                            udtExkihonKami.MOTO_TEI_KBN = hanyoMeishoKbn;
                            udtExkihonKami.DISP_NO = dispNo;
                            udtExkihonKami.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            meisaiTekiyoList.Add(udtExkihonKami);
                            k++;
                        }
                        else
                        {
                            // 20150401 MOD START １０００文字程度の施工要領説明の為、改行して取り込むように変更する
                            foreach (var data1 in detailCp3Excel.KikakuUe.Replace(STR_CRLF, "\n").Split('\n'))
                            {
                                IList<string> splitList = CommonUtility.SplitString(data1, LINE_BYTE_LENGTH_32);
                                foreach (var split in splitList.Select((x, index) => new { kikaku = x, index = index }))
                                {
                                    var udtExkihonKami = new UdtDataTorikomiMeisaiTekiyo();
                                    udtExkihonKami.MEISAI_NO = parentMeisaiNo;
                                    udtExkihonKami.MOTO_TEI_KBN = hanyoMeishoKbn;
                                    udtExkihonKami.DISP_NO = dispNo + k + split.index;
                                    udtExkihonKami.BUKEN_NO = torikomiSetei.BUKEN_NO;
                                    // An empty chunk still adds a line, only without TEKIYO_NM, so
                                    // blank lines in the text stay as blank rows.
                                    if (!string.IsNullOrEmpty(split.kikaku))
                                    {
                                        udtExkihonKami.TEKIYO_NM = split.kikaku;
                                    }
                                    meisaiTekiyoList.Add(udtExkihonKami);
                                }
                                k += splitList.Count;
                            }
                            // 20150401 MOD END
                        }
                    }

                    // The lower text follows the same rules and is numbered after all the upper
                    // lines, because k already counts them. Example: after a reset to 1, upper
                    // lines "AB" and "C" (one chunk each) take 1 and 2, and a lower "D" takes 3,
                    // leaving k at 3.
                    if (!string.IsNullOrEmpty(detailCp3Excel.KikakuShita) || detailCp3Excel.TekiyoGyoFlg)
                    {

                        //（下段）
                        if (string.IsNullOrEmpty(detailCp3Excel.KikakuShita))
                        {
                            var udtExkihonShita = new UdtDataTorikomiMeisaiTekiyo();
                            udtExkihonShita.MEISAI_NO = parentMeisaiNo;
                            udtExkihonShita.MOTO_TEI_KBN = hanyoMeishoKbn;
                            udtExkihonShita.DISP_NO = dispNo + k;
                            udtExkihonShita.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            meisaiTekiyoList.Add(udtExkihonShita);
                            k++;
                        }
                        else
                        {
                            // k is only updated after this loop, so dispNoTorikomi carries the
                            // chunk counts of the earlier lower lines to keep the numbering
                            // continuous.
                            int dispNoTorikomi = 0;
                            foreach (var data1 in detailCp3Excel.KikakuShita.Replace(STR_CRLF, "\n").Split('\n'))
                            {
                                IList<string> splitList = CommonUtility.SplitString(data1, LINE_BYTE_LENGTH_32);
                                foreach (var split in splitList.Select((x, index) => new { kikaku = x, index = index }))
                                {
                                    var udtExkihonShita = new UdtDataTorikomiMeisaiTekiyo();
                                    udtExkihonShita.MEISAI_NO = parentMeisaiNo;
                                    udtExkihonShita.MOTO_TEI_KBN = hanyoMeishoKbn;
                                    udtExkihonShita.DISP_NO = dispNo + k + dispNoTorikomi + split.index;
                                    udtExkihonShita.BUKEN_NO = torikomiSetei.BUKEN_NO;
                                    if (!string.IsNullOrEmpty(split.kikaku))
                                    {
                                        udtExkihonShita.TEKIYO_NM = split.kikaku;
                                    }
                                    meisaiTekiyoList.Add(udtExkihonShita);
                                }
                                dispNoTorikomi += splitList.Count;
                            }
                            k += dispNoTorikomi;
                        }
                    }

                    // 20150323 MOD START 施設名 毎に表示順が連続して表示するための修正
                    if (hanyoMeishoKbn == torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        dispNo += k;
                    }
                    // Unlike the Mitsumorikun sender, the size check runs after each target copy
                    // rather than once per source row.
                    if (meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                    {
                        if (!writeMeisaiData())
                        {
                            return false;
                        }
                    }
                    // 20150323 MOD END
                }
            }

            // The remaining rows are written even when the buffers are empty; a failure here is
            // returned as false.
            if (!writeMeisaiData())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Excelファイル 取込：明細情報送信
        /// </summary>
        /// <returns>
        /// true: 成功
        /// false: 失敗
        /// </returns>
        /// <remarks>
        /// <para>Excelファイル 取込-設備ExcelデータExcel.xlsx参照
        ///    Uc_DataImport.SendMeisaiDataSetsubiExcel() </para>
        /// </remarks>
        private bool sendMeisaiDataSetsubiExcel()
        {
            // Same buffer replacement as the other senders.
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);

            // Shared parent and numbering state, used in the same way as in the CP3 sender.
            long? parentMeisaiNo = null;
            int dispNo = 1;
            foreach (var detailSetubiExcel in setsubiExcelMeisaiCollection)
            {
                foreach (var torikomisaki in torikomisakiList)
                {
                    int hanyoMeishoKbn = (int)torikomisaki.HanyoMeishoKbn;
                    // Only unflagged rows become details; flagged rows add tekiyo lines under the
                    // current parent.
                    if (!detailSetubiExcel.TekiyoGyoFlg)
                    {
                        var udtMeisai = new UdtDataTorikomiMeisaiDetail();
                        udtMeisai.MEISAI_NO = detailSetubiExcel.MeisaiNo;
                        udtMeisai.UCHIWAKE_NO = detailSetubiExcel.UchiwakeNo;
                        udtMeisai.DISP_NO = detailSetubiExcel.DispNo;
                        udtMeisai.MEISAI_ZOKUSEI_KBN = detailSetubiExcel.ZokuseiKbn;
                        udtMeisai.MEISAI_SHUBETSU_KBN = detailSetubiExcel.ShubetsuKbn;
                        // Null is passed as the upper part, so the name, and below it the note,
                        // come only from the single Meisho and Biko columns.
                        udtMeisai.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(null, detailSetubiExcel.Meisho, LINE_BYTE_LENGTH_32);
                        udtMeisai.MEISAI_SU = detailSetubiExcel.Suryo;
                        udtMeisai.TANI_NM = detailSetubiExcel.Tani;
                        udtMeisai.MEISAI_TN = detailSetubiExcel.Tanka;
                        udtMeisai.MEISAI_KG = detailSetubiExcel.Kingaku;
                        udtMeisai.MEISAI_BIKO = FileImportUtility.GetMeishoOrBiko(null, detailSetubiExcel.Biko, LINE_BYTE_LENGTH_BIKO_20);
                        udtMeisai.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        udtMeisai.MOTO_TEI_KBN = (int)hanyoMeishoKbn;
                        udtMeisai.MEISAI_SU_RT = 1;
                        udtMeisai.HOKYU_RT = 1;
                        udtMeisai.TNKA_KAKE_RT = 1;
                        udtMeisai.TEIKA_RT = 1;
                        udtMeisai.KANKEIGIRI_FLG = false;
                        udtMeisai.KAI_SHUBETSU_KBN = 0;
                        udtMeisai.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtMeisai.MEISAI_SU, false);
                        udtMeisai.MEISAI_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtMeisai.MEISAI_TN, true);
                        udtMeisai.MEISAI_SU_UCHI_KBN = 0;
                        udtMeisai.MEISAI_KIN_UCHI_KBN = detailSetubiExcel.KinUchiKbn;
                        // 20150402 MOD START 改行をチェックする
                        bool findLineFlg = false;
                        // With a single spec column, TEKIYO_KAISHI_KBN depends only on Kikaku. A
                        // newline, or a -1 from CheckStrLenB against LINE_BYTE_LENGTH_32, makes it
                        // 1; otherwise it is 0.
                        if (!string.IsNullOrEmpty(detailSetubiExcel.Kikaku))
                        {
                            if (detailSetubiExcel.Kikaku.Contains("\n") || CommonUtility.CheckStrLenB(detailSetubiExcel.Kikaku, LINE_BYTE_LENGTH_32) == -1)
                            {
                                findLineFlg = true;
                            }
                        }
                        udtMeisai.TEKIYO_KAISHI_KBN = (findLineFlg) == true ? 1 : 0;
                        // 20150402 MOD END
                        udtMeisai.USER_CODE1_TXT = detailSetubiExcel.Kamoku;

                        meisaiDetailList.Add(udtMeisai);
                        //⑥設備ExcelデータExcel－取込共通明細.xls＿＿＿＿＿＿＿＿＿＿＿＿＿＿
                        // 取込対象明細情報に格納
                        // 設備Excel明細情報.項目.AREAの値と先頭の取込先情報.項目.HANYO_MEISHO_KBNの値が一致する場合
                        if (hanyoMeishoKbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            dispNo = 1;
                            // 設備Excel明細情報.項目.MEISAI_NOより親明細No.を格納
                            parentMeisaiNo = detailSetubiExcel.MeisaiNo;
                        }
                    }
                    //⑦・取込共通明細.xls＿＿＿＿＿＿＿＿＿＿＿＿＿＿
                    int k = 0;

                    // A null Kikaku on a tekiyo-only row is treated as empty text, so the line
                    // loop still runs once for that row.
                    if (!string.IsNullOrEmpty(detailSetubiExcel.Kikaku) || detailSetubiExcel.TekiyoGyoFlg)
                    {
                        // 20150401 MOD START
                        int dispNoTorikomi = 0;
                        foreach (var data1 in (detailSetubiExcel.Kikaku ?? string.Empty).Replace(STR_CRLF, "\n").Split('\n'))
                        {
                            IList<string> splitList = CommonUtility.SplitString(data1, LINE_BYTE_LENGTH_32);
                            // 改行しない場合は、施要が存在する場合のみ施要を表示する
                            if (splitList.Count == 1 && detailSetubiExcel.TekiyoGyoFlg)
                            {
                                var kikakuData = new UdtDataTorikomiMeisaiTekiyo();
                                kikakuData.MEISAI_NO = parentMeisaiNo;
                                kikakuData.MOTO_TEI_KBN = hanyoMeishoKbn;
                                kikakuData.DISP_NO = dispNo + k;
                                kikakuData.BUKEN_NO = torikomiSetei.BUKEN_NO;
                                meisaiTekiyoList.Add(kikakuData);
                                k++;
                            }
                            // Chunk numbers add k, which counts the blanks so far, and
                            // dispNoTorikomi, which counts the chunks of earlier lines. Example: a
                            // tekiyo-only row with Kikaku "X" and dispNo 5 puts a blank at 5 and X
                            // at 6, so k ends at 2 and the next row starts at 7. A detail row with
                            // "A" and "B" gets no blanks and uses dispNo and dispNo + 1.
                            foreach (var split in splitList.Select((x, index) => new { kikaku = x, index = index }))
                            {
                                var exkihonKami = new UdtDataTorikomiMeisaiTekiyo();
                                exkihonKami.MEISAI_NO = parentMeisaiNo;
                                exkihonKami.MOTO_TEI_KBN = hanyoMeishoKbn;
                                exkihonKami.DISP_NO = dispNo + k + dispNoTorikomi + split.index;
                                exkihonKami.BUKEN_NO = torikomiSetei.BUKEN_NO;
                                if (!string.IsNullOrEmpty(split.kikaku))
                                {
                                    exkihonKami.TEKIYO_NM = split.kikaku;
                                }
                                meisaiTekiyoList.Add(exkihonKami);
                            }
                            // 空行でも、改行回数分改行して出力する
                            dispNoTorikomi += splitList.Count;
                        }
                        // 空行でも、改行回数分改行して出力する
                        k += dispNoTorikomi;
                        // 20150401 MOD END
                    }


                    // As in the CP3 sender, the shared base moves once per source row, after its
                    // last target.
                    if (hanyoMeishoKbn == torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        // 20150323 MOD START　３行目以降がずれる 施設名 毎に表示順が連続して表示するための修正
                        dispNo += k;
                        // 20150323 MOD END
                    }

                    // The size check runs after each target copy, and a failed write ends the send
                    // with false.
                    if (meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                    {
                        if (!writeMeisaiData())
                        {
                            return false;
                        }
                    }
                }
            }

            // The remaining rows are written even if the buffers are empty, so the send always
            // ends with a write.
            if (!writeMeisaiData())
            {
                return false;
            }
            return true;
        }
        #endregion Public Methods
    }
}
