/*
 * Turns the collected equipment IFC items into import detail rows and description rows, then
 * passes them to writeMeisaiData in batches. Each item yields one detail row for each entry of
 * torikomisakiList, and each of those rows gets its own description rows built from the item's
 * Tekiyo and Kataban text. The rows are kept in instance fields rather than passed as arguments.
 * The method returns false at the first failed write and true once the final write succeeds.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System;
using System.Collections.Generic;
using System.Linq;
namespace K_ESCOMPASS_SERVER
{
    public partial class D000_DataImport : KServiceBase, ID000_DataImport
    {
#pragma warning disable ERP0032 // Close or dispose before scope ends
        private int CHECK_STR_LEN_NG = -1;
        /// <summary>
        /// SO_NO_1 starts at 1 and the rest follow one by one, so SO_NO_13 has the value 13.
        /// </summary>
        private enum SO_NO
        {
            SO_NO_1 = 1,
            SO_NO_2,
            SO_NO_3,
            SO_NO_4,
            SO_NO_5,
            SO_NO_6,
            SO_NO_7,
            SO_NO_8,
            SO_NO_9,
            SO_NO_10,
            SO_NO_11,
            SO_NO_12,
            SO_NO_13
        }
        /// <summary>
        /// 設備IFC連携の明細データを作成して送信します。
        /// </summary>
        /// <param name="tekiyoKaishiKbn">摘要開始区分</param>
        private bool sendMeisaiDataSetsubiIfc(int? tekiyoKaishiKbn)
        {
            // Both lists are fields that start empty with room for one batch; writeMeisaiData is
            // called with no arguments once they fill.
            this.meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(D000_DataImport.SEND_MEISAI_COUNT);
            this.meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(D000_DataImport.SEND_MEISAI_COUNT);

            long? besuMeisaiNo = null;
            int dispNo = 1;

            const int ADENDUM = 1;

            foreach (var setsubi in this.setsubiIfcMeisaiCollection)
            {
                foreach (var v in this.torikomisakiList)
                {
                    // .Value throws InvalidOperationException when an entry's HanyoMeishoKbn is
                    // null, so every destination entry must carry one.
                    int hanyoSetteiKbn = v.HanyoMeishoKbn.Value;
                    this.meisaiDetailList.Add(new UdtDataTorikomiMeisaiDetail
                    {
                        MEISAI_NO = (long?)setsubi.IfcGrobalId,
                        BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                        UCHIWAKE_NO = setsubi.KariUchiwakeNo,
                        MOTO_TEI_KBN = hanyoSetteiKbn,
                        MEISAI_ZOKUSEI_KBN = 0,
                        MEISAI_SHUBETSU_KBN = 0,//AS仕様より
                        DISP_NO = setsubi.DispNo,
                        MEISAI_NM = FileImportUtility.GetMeishoOrBiko(null, setsubi.Meisho, D000_DataImport.LINE_BYTE_LENGTH_32),
                        MEISAI_SU = setsubi.Suryo,
                        TANI_NM = setsubi.Tani,
                        MEISAI_BIKO = FileImportUtility.GetMeishoOrBiko(setsubi.YosoCategory, setsubi.Yoso, D000_DataImport.LINE_BYTE_LENGTH_BIKO_20),
                        MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(setsubi.Suryo, false),
                        MEISAI_SU_RT = 1,
                        HOKYU_RT = 1,//AS仕様より
                        MEISAI_SU_UCHI_KBN = 0,//AS仕様より
                        TEIKA_RT = 1,
                        MEISAI_KIN_UCHI_KBN = 0,//AS仕様より
                        KANKEIGIRI_FLG = false,//未設定
                        KAI_SHUBETSU_KBN = 0,//AS仕様より
                        TEKIYO_KAISHI_KBN = tekiyoKaishiKbn,
                        TNKA_KAKE_RT = 1,
                        MEISAI_COMMENT = setsubi.DataClass
                    });
                    // The match is by value, so reaching the first destination kind resets
                    // description numbering to 1 and makes this item's IfcGrobalId the MEISAI_NO
                    // of its description rows; a later entry with the same kind resets it again.
                    if (hanyoSetteiKbn == this.torikomisakiList.First().HanyoMeishoKbn)
                    {
                        dispNo = ADENDUM;
                        besuMeisaiNo = (long?)setsubi.IfcGrobalId;
                    }
                    // 明細摘要作成処理
                    string tekiyoStr;
                    // The description is Tekiyo and Kataban joined by a line break when both are
                    // set, and whichever one is set otherwise; when neither is set, no description
                    // rows are made.
                    if (string.IsNullOrEmpty(setsubi.Tekiyo))
                    {
                        tekiyoStr = setsubi.Kataban;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(setsubi.Kataban))
                        {
                            tekiyoStr = setsubi.Tekiyo;
                        }
                        else
                        {
                            tekiyoStr = setsubi.Tekiyo + D000_DataImport.STR_CRLF + setsubi.Kataban;
                        }
                    }
                    // Declared inside the loop, so it is zero for each destination entry and only
                    // feeds the dispNo update below.
                    var reihaiTotal = 0;
                    if (!string.IsNullOrEmpty(tekiyoStr))
                    {
                        var reihaiCount = 0;
                        // Line breaks are reduced to a single "\n" before splitting, so each text
                        // line is cut separately.
                        var tekiyoSplitStr = tekiyoStr.Replace(STR_CRLF, "\n").Split("\n".ToCharArray());
                        foreach (var tekiyo in tekiyoSplitStr)
                        {
                            // Each text line is further cut by CommonUtility.SplitString using
                            // LINE_BYTE_LENGTH_32, and each piece becomes one description row.
                            var stringLineList = CommonUtility.SplitString(tekiyo, D000_DataImport.LINE_BYTE_LENGTH_32);
                            foreach (var x in stringLineList.Select((kikaku, index) => new { kikaku, index }))
                            {
                                var meisaiTekyo = new UdtDataTorikomiMeisaiTekiyo();

                                meisaiTekyo.MEISAI_NO = besuMeisaiNo;
                                meisaiTekyo.MOTO_TEI_KBN = hanyoSetteiKbn;
                                // Rows are numbered consecutively from dispNo: with dispNo 1, a
                                // first line cut into two pieces gets 1 and 2, and a second line
                                // of one piece gets 3, because reihaiCount grows by each line's
                                // piece count.
                                meisaiTekyo.DISP_NO = dispNo + reihaiTotal + reihaiCount + x.index;

                                meisaiTekyo.BUKEN_NO = this.torikomiSetei.BUKEN_NO;

                                // An empty piece still produces a row, only without TEKIYO_NM set.
                                if (!string.IsNullOrEmpty(x.kikaku))
                                {
                                    meisaiTekyo.TEKIYO_NM = x.kikaku;
                                }
                                meisaiTekiyoList.Add(meisaiTekyo);
                            }
                            reihaiCount += stringLineList.Count;
                        }
                        reihaiTotal += reihaiCount;
                    }
                    if (hanyoSetteiKbn == this.torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        dispNo += reihaiTotal;
                    }
                    // Only the detail row count is checked here; the number of description rows
                    // never triggers a write.
                    if (this.meisaiDetailList.Count >= D000_DataImport.SEND_MEISAI_COUNT)
                    {
                        // 一定件数を超えたので、送信する
                        if (!this.writeMeisaiData())
                        {
                            return false;
                        }
                    }
                }
            }
            // 残件を送信する
            if (!this.writeMeisaiData())
            {
                // The write after the loop covers rows left below the batch size, and its failure
                // also ends the method with false.
                return false;
            }
            // ここまで来たら正常終了
            return true;
        }
#pragma warning restore ERP0032 // Close or dispose before scope ends
    }
}
