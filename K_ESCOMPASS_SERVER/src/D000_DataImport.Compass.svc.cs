/*
 * Builds the detail rows for an import from COMPASS data and sends them in batches. For each
 * COMPASS detail and each price column set on the destination (Tanka1, Tanka2), one detail record
 * and its spec-text tekiyo lines are added to the shared meisaiDetailList and meisaiTekiyoList
 * fields. Whenever the detail list reaches SEND_MEISAI_COUNT, writeMeisaiData is called, and one
 * last call sends what is left. torikomisaki, torikomiSetei and compassMeisaiCollection must be
 * filled before the method runs, because it reads all three.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    public partial class D000_DataImport : KServiceBase, ID000_DataImport
    {
        /// <summary>
        /// COMPASS明細送信処理: one detail per line and chosen price column (Tanka1, Tanka2 of the
        /// destination), its spec text cut into 32-byte tekiyo lines, sent in batches like the other
        /// imports. Returns false at the first failed send.
        /// </summary>
        private bool sendMeisaiDataCompass()
        {
            // Both shared lists are replaced here, so the batches start from empty lists and take
            // no rows from an earlier send in this instance.
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);

            // Holds the moto-tei kbn values of the price columns, in the order Tanka1, then
            // Tanka2. When neither is set, the list is empty: no detail or tekiyo rows are built,
            // and only the final writeMeisaiData call runs.
            IList<int> tankaItemCollection = new List<int>();
            if (torikomisaki.Tanka1 != null) tankaItemCollection.Add(torikomisaki.Tanka1.Value);
            if (torikomisaki.Tanka2 != null) tankaItemCollection.Add(torikomisaki.Tanka2.Value);

            foreach (var compassMeisai in compassMeisaiCollection)
            {
                // Index 0 takes Tanka1, index 1 Tanka2.
                foreach (var tkInfo in tankaItemCollection.Select((motoTeiKbn, index) => new { motoTeiKbn, index }))
                {
                    // One detail record per pair of COMPASS detail and price column. Two columns
                    // therefore give two records that share MEISAI_NO but differ in MOTO_TEI_KBN.
                    var udtMeisai = new UdtDataTorikomiMeisaiDetail();
                    udtMeisai.BUKEN_NO = torikomiSetei.BUKEN_NO;
                    udtMeisai.MOTO_TEI_KBN = tkInfo.motoTeiKbn;
                    udtMeisai.MEISAI_NO = compassMeisai.MeisaiNo;
                    udtMeisai.UCHIWAKE_NO = compassMeisai.UchiwakeNo;
                    udtMeisai.DISP_NO = compassMeisai.DispNo;
                    udtMeisai.MEISAI_ZOKUSEI_KBN = compassMeisai.ZokuseiKbn;
                    udtMeisai.MEISAI_SHUBETSU_KBN = compassMeisai.ShubetsuKbn;
                    udtMeisai.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(null, compassMeisai.Meisho, LINE_BYTE_LENGTH_32);
                    udtMeisai.MEISAI_SU = compassMeisai.Suryo;
                    udtMeisai.TANI_NM = compassMeisai.Tani;
                    // The price is taken by position in tankaItemCollection, not by the kbn value.
                    udtMeisai.MEISAI_TN = tkInfo.index == 0 ? compassMeisai.Tanka1 : compassMeisai.Tanka2;
                    udtMeisai.MEISAI_BIKO = FileImportUtility.GetMeishoOrBiko(null, compassMeisai.Biko, LINE_BYTE_LENGTH_BIKO_20);
                    // The quantity, supply, unit-price and list-price ratios all start at 1 and
                    // the kubun fields at 0 or false, because COMPASS data supplies none of them.
                    udtMeisai.MEISAI_SU_RT = 1;
                    udtMeisai.HOKYU_RT = 1;
                    udtMeisai.TNKA_KAKE_RT = 1;
                    udtMeisai.TEIKA_RT = 1;
                    udtMeisai.KANKEIGIRI_FLG = false;
                    udtMeisai.KAI_SHUBETSU_KBN = 0;
                    udtMeisai.MEISAI_SU_UCHI_KBN = 0;
                    udtMeisai.MEISAI_KIN_UCHI_KBN = 0;
                    // The decimal-digit counts are derived from the values just set, so they must
                    // come after MEISAI_SU and MEISAI_TN are assigned.
                    udtMeisai.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtMeisai.MEISAI_SU, false);
                    udtMeisai.MEISAI_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtMeisai.MEISAI_TN, true);
                    // The tekiyo start kubun is judged from the same Kikaku text that becomes the
                    // tekiyo lines below.
                    udtMeisai.TEKIYO_KAISHI_KBN = FileImportUtility.JudgeTekiyoKaishiGyoKbn(null, compassMeisai.Kikaku, false);
                    meisaiDetailList.Add(udtMeisai);

                    // 規格: each line of the text cut into 32-byte tekiyo lines, numbered from 1
                    int dispNo = 1;
                    // CRLF is normalised to LF before splitting, and empty lines are dropped. A
                    // null Kikaku gives no lines. Example: "A\r\n\r\nB" yields "A" and "B". dispNo
                    // keeps counting across all lines of one record and restarts at 1 for each
                    // price column.
                    foreach (var line in (compassMeisai.Kikaku ?? string.Empty).Replace(STR_CRLF, "\n").Split('\n').Where(x => x.Length > 0))
                    {
                        // A long line becomes several tekiyo rows, each up to 32 bytes, and each
                        // piece takes the next dispNo.
                        foreach (var kikaku in CommonUtility.SplitString(line, LINE_BYTE_LENGTH_32))
                        {
                            meisaiTekiyoList.Add(new UdtDataTorikomiMeisaiTekiyo
                            {
                                MEISAI_NO = compassMeisai.MeisaiNo,
                                MOTO_TEI_KBN = tkInfo.motoTeiKbn,
                                DISP_NO = dispNo++,
                                BUKEN_NO = torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = kikaku,
                            });
                        }
                    }

                    // The batch size is checked only against detail rows, after a record's tekiyo
                    // rows are added, so a batch always carries whole records.
                    if (meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                    {
                        if (!writeMeisaiData())
                        {
                            // Stops at the first failed send, leaving any unsent rows in the
                            // lists.
                            return false;
                        }
                    }
                }
            }

            // Runs even when the lists are empty. Its result is the method's result.
            return writeMeisaiData();
        }
    }
}
