/*
 * Turns the Nesteem rows in nesteemMeisaiCollection into detail records and tekiyo (remark) line
 * records, one detail per configured price item (Tanka1, Tanka2), and passes them to
 * writeMeisaiData in batches. A source row is either a detail row or a continuation row. A detail
 * row yields a detail record plus tekiyo lines split from its Kikaku text. A continuation row
 * (TekiyoGyoFlg set and DispNo other than 1) yields only tekiyo lines and appends its comments to
 * the detail record built before it. That link depends on tekiyoMeisaiNo and dispNo carrying over
 * between iterations, so each continuation must come after its detail row. Text is split at
 * half-width and full-width exclamation marks and wrapped by byte length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// Returns false as soon as a batch write fails, leaving later rows unprocessed. Returns
        /// true once the final batch has been written, even if that batch is empty.
        /// </summary>
        private bool sendMeisaiDataNesteem()
        {
            // Both lists are fields. They are replaced here by fresh lists whose capacity equals
            // the batch threshold checked at the bottom of the outer loop.
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);

            // Holds the MEISAI_NO of the latest detail record built for the first price item.
            // Every tekiyo record, including those from continuation rows, is filed under it. It
            // is null until the first detail row is seen.
            long? tekiyoMeisaiNo = null;
            // Next free tekiyo display number for the current detail record. It is reset to 1 with
            // each new detail record and advanced after the last price item by the number of
            // tekiyo lines just written.
            int dispNo = 1;
            // Holds the price item values in order. Position 0 reads the U-suffixed source fields
            // and position 1 the D-suffixed ones. If Tanka1 is null and Tanka2 is set, Tanka2 sits
            // at position 0 and is filled from the U fields. If both are null, the inner loop
            // never runs.
            IList<int> tikukaItemCollection = new List<int>();

            if (torikomisaki.Tanka1 != null) tikukaItemCollection.Add(torikomisaki.Tanka1.Value);
            if (torikomisaki.Tanka2 != null) tikukaItemCollection.Add(torikomisaki.Tanka2.Value);

            foreach (var nesteemMeisai in nesteemMeisaiCollection)
            {
                // The anonymous member torikomisaki is the price item value, shadowing the field
                // of that name inside the lambda. index is its position in tikukaItemCollection.
                foreach (var tkInfo in tikukaItemCollection.Select((torikomisaki, index) => new { torikomisaki, index }))
                {
                    // Counts the tekiyo records emitted for this price item; each one's DISP_NO is
                    // dispNo plus this count.
                    int iKk = 0;

                    // Continuation rows skip the detail record. A row flagged TekiyoGyoFlg but
                    // with DispNo 1 is still treated as a detail row.
                    if (!(nesteemMeisai.TekiyoGyoFlg && nesteemMeisai.DispNo != 1))
                    {
                        #region 明細作成

                        // Clearing the flag on the source object sends the tekiyo section below
                        // into the detail-row branch. It also keeps the row a detail row for the
                        // second price item.
                        nesteemMeisai.TekiyoGyoFlg = false;
                        var w_MeisaiDetail = new UdtDataTorikomiMeisaiDetail();


                        //DC1	物件番号（数値）
                        w_MeisaiDetail.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        //DC9	内訳番号（数値）
                        w_MeisaiDetail.UCHIWAKE_NO = nesteemMeisai.UchiwakeNo;
                        //DC10	親明細番号（数値）
                        w_MeisaiDetail.OYA_MEISAI_NO = nesteemMeisai.OyaMeisaiNo;
                        //DC11	明細番号（数値）
                        w_MeisaiDetail.MEISAI_NO = nesteemMeisai.MeisaiNo;
                        //DC12	表示順（数値）
                        w_MeisaiDetail.DISP_NO = nesteemMeisai.DispNo;

                        //DC13	元帳区分（数値）
                        w_MeisaiDetail.MOTO_TEI_KBN = tkInfo.torikomisaki;

                        //DC14	明細属性区分（数値）
                        w_MeisaiDetail.MEISAI_ZOKUSEI_KBN = nesteemMeisai.ZokuseiKbn;
                        //DC15	明細集計区分（数値）
                        w_MeisaiDetail.MEISAI_SHUBETSU_KBN = nesteemMeisai.ShubetsuKbn;
                        //DC16	消費区分（数値）
                        w_MeisaiDetail.KEI_KBN = nesteemMeisai.KeiKbn;
                        //DC17	取込外部システム区分（数値）
                        w_MeisaiDetail.TORIKOMI_GAIBU_SYSTEM_KBN = torikomiSetei.DATA_KEISHIKI;
                        //DC18	明細コメント（文字列）
                        if (!string.IsNullOrEmpty(nesteemMeisai.Bui))
                        {
                            // Line breaks are dropped, and each half-width or full-width
                            // exclamation mark becomes STR_CRLF; for example, "A!B" becomes A,
                            // STR_CRLF, B. A null or empty Bui leaves MEISAI_COMMENT unset.
                            var notalignstr = nesteemMeisai.Bui
                                .Replace("\r", string.Empty)
                                .Replace("\n", string.Empty)
                                .Replace(("!"), STR_CRLF)
                                .Replace("！", STR_CRLF);
                            //!部位情報はそのまま登録
                            w_MeisaiDetail.MEISAI_COMMENT = notalignstr;
                        }
                        //DC19	明細名称（文字列）
                        if (!string.IsNullOrEmpty(nesteemMeisai.KomokuNm))
                        {
                            // Applies the same separator conversion as for Bui, then
                            // GetMeishoOrBiko wraps the result at LINE_BYTE_LENGTH_32 bytes per
                            // line.
                            var notalignstr = nesteemMeisai.KomokuNm
                                .Replace("\r", string.Empty)
                                .Replace("\n", string.Empty)
                                .Replace(("!"), STR_CRLF)
                                .Replace("！", STR_CRLF);
                            //!品名情報であり、既存データで２行になっていることも考慮して、桁数ギリギリ（ここでは半角32文字までで折り返し）までデータ入力し、改行する
                            w_MeisaiDetail.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(null, notalignstr, LINE_BYTE_LENGTH_32);
                        }
                        //DC21	単位名称（文字列）
                        w_MeisaiDetail.TANI_NM = nesteemMeisai.Tani;
                        //DC22	全体備考（文字列）
                        w_MeisaiDetail.MEISAI_BIKO = FileImportUtility.GetMeishoOrBiko(null, nesteemMeisai.TekiyoDowner, LINE_BYTE_LENGTH_BIKO_20);

                        //DC23・DC24	見積書備考２_1（文字列）・見積書備考２_2（文字列）
                        if (torikomiSetei.COMMENT2_SONOTA1 ?? false)
                        {
                            // A null COMMENT2_SONOTA1 counts as false, so Other2 is the default
                            // source for MEISAI_COMMENT_2.
                            w_MeisaiDetail.MEISAI_COMMENT_2 = nesteemMeisai.Other1;
                        }
                        else
                        {
                            w_MeisaiDetail.MEISAI_COMMENT_2 = nesteemMeisai.Other2;
                        }
                        //DC25	数量端数処理区分（数値）
                        w_MeisaiDetail.MEISAI_SU_MARUME_KBN = nesteemMeisai.MarumeKbnD;
                        //DC26	数量丸め小数点桁数区分（数値）
                        w_MeisaiDetail.MEISAI_SU_MARUME_SHOSU_KETA_KBN = nesteemMeisai.MarumeKetaKbnD;
                        // 数量小数桁
                        w_MeisaiDetail.MEISAI_TN_SHOSU_KETA = 0;
                        //DC27	端数調整コード（文字列）
                        w_MeisaiDetail.HASU_CHOSEI_CD = nesteemMeisai.HasuChoseiCdD;

                        // The two branches differ only in which source fields they read, so keep
                        // them in step when changing either.
                        switch (tkInfo.index)
                        {
                            // The quantity breakdown kind becomes 2 only when SuryoRtU equals 1
                            // and GenSuryoShikiU is recognised as an expression; otherwise it is 0
                            // and no formula is stored. The price breakdown kind becomes 5 under
                            // the same test on TankaRtU and GenTankaShikiU, and otherwise copies
                            // KinUchiKbn.
                            case 0:
                                #region 単価１

                                //DC28	明細数（数値）
                                w_MeisaiDetail.MEISAI_SU = nesteemMeisai.SuryoU;

                                //DC29	数量内訳区分（数値）
                                if (nesteemMeisai.SuryoRtU == 1 && FileImportUtility.IsExpression(nesteemMeisai.GenSuryoShikiU))
                                {
                                    //DC30	数量計算式（文字列）
                                    w_MeisaiDetail.MEISAI_SU_KEISANSHIKI = nesteemMeisai.GenSuryoShikiU;
                                    //DC30.1	数量内訳区分（数値）※数量に計算式が入ってる場合は「2」を固定で入れる
                                    w_MeisaiDetail.MEISAI_SU_UCHI_KBN = 2;
                                }
                                else
                                {
                                    //DC30.1	数量内訳区分（数値）※数量に計算式が入ってる場合は「2」を固定で入れる
                                    w_MeisaiDetail.MEISAI_SU_UCHI_KBN = 0;
                                }

                                //DC31	数量小数第1位（直接指数）（数値）
                                w_MeisaiDetail.MEISAI_SU_RT = nesteemMeisai.SuryoRtU;
                                //DC32	単価（数値）
                                w_MeisaiDetail.MEISAI_TN = nesteemMeisai.TankaU;
                                //DC33	単価内訳区分（数値）
                                if (nesteemMeisai.TankaRtU == 1 && FileImportUtility.IsExpression(nesteemMeisai.GenTankaShikiU))
                                {
                                    //DC34	単価計算式（文字列）
                                    w_MeisaiDetail.MEISAI_TN_KEISANSHIKI = nesteemMeisai.GenTankaShikiU;
                                    //DC34.1	単価内訳区分（数値）※単価に計算式が入ってる場合は「5」を固定で入れる
                                    w_MeisaiDetail.MEISAI_KIN_UCHI_KBN = 5;
                                }
                                else
                                {
                                    //DC34.1	単価内訳区分（数値）※単価に計算式が入ってる場合は「5」を固定で入れる
                                    w_MeisaiDetail.MEISAI_KIN_UCHI_KBN = nesteemMeisai.KinUchiKbn;
                                }

                                //DC35	単価かけ率（数値）
                                w_MeisaiDetail.TNKA_KAKE_RT = nesteemMeisai.TankaRtU;
                                //DC36	明細金（数値）
                                w_MeisaiDetail.MEISAI_KG = nesteemMeisai.KingakuU;
                                #endregion
                                break;
                            // Mirrors position 0 using the D fields: SuryoD, SuryoRtD,
                            // GenSuryoShikiD, TankaD, TankaRtD, GenTankaShikiD and KingakuD.
                            case 1:
                                #region 単価２

                                //DC28	明細数（数値）
                                w_MeisaiDetail.MEISAI_SU = nesteemMeisai.SuryoD;

                                //DC29	数量内訳区分（数値）
                                if (nesteemMeisai.SuryoRtD == 1 && FileImportUtility.IsExpression(nesteemMeisai.GenSuryoShikiD))
                                {
                                    //DC30	数量計算式（文字列）
                                    w_MeisaiDetail.MEISAI_SU_KEISANSHIKI = nesteemMeisai.GenSuryoShikiD;
                                    //DC30.1	数量内訳区分（数値）※数量に計算式が入ってる場合は「2」を固定で入れる
                                    w_MeisaiDetail.MEISAI_SU_UCHI_KBN = 2;
                                }
                                else
                                {
                                    //DC30.1	数量内訳区分（数値）※数量に計算式が入ってる場合は「2」を固定で入れる
                                    w_MeisaiDetail.MEISAI_SU_UCHI_KBN = 0;
                                }

                                //DC31	数量小数第1位（直接指数）（数値）
                                w_MeisaiDetail.MEISAI_SU_RT = nesteemMeisai.SuryoRtD;
                                //DC32	単価（数値）
                                w_MeisaiDetail.MEISAI_TN = nesteemMeisai.TankaD;
                                //DC33	単価内訳区分（数値）
                                if (nesteemMeisai.TankaRtD == 1 && FileImportUtility.IsExpression(nesteemMeisai.GenTankaShikiD))
                                {
                                    //DC34	単価計算式（文字列）
                                    w_MeisaiDetail.MEISAI_TN_KEISANSHIKI = nesteemMeisai.GenTankaShikiD;
                                    //DC34.1	単価内訳区分（数値）※単価に計算式が入ってる場合は「5」を固定で入れる
                                    w_MeisaiDetail.MEISAI_KIN_UCHI_KBN = 5;
                                }
                                else
                                {
                                    //DC34.1	単価内訳区分（数値）※単価に計算式が入ってる場合は「5」を固定で入れる
                                    w_MeisaiDetail.MEISAI_KIN_UCHI_KBN = nesteemMeisai.KinUchiKbn;
                                }

                                //DC35	単価かけ率（数値）
                                w_MeisaiDetail.TNKA_KAKE_RT = nesteemMeisai.TankaRtD;
                                //DC36	明細金（数値）
                                w_MeisaiDetail.MEISAI_KG = nesteemMeisai.KingakuD;
                                #endregion
                                break;
                        }

                        //DC42	摘要内容区分（数値）区分値：[0:摘要(適用欄) を使用する, 1:企画 を摘要(適用欄) として追加する, 2:工種単位 , 3:部位単位]
                        if (nesteemMeisai.Kikaku != null)
                        {
                            // TEKIYO_KAISHI_KBN is 1 when Kikaku, with line breaks removed,
                            // contains either separator or fails the LINE_BYTE_LENGTH_32 length
                            // check. A null Kikaku, or a single piece that passes the check, gives
                            // 0.
                            var checkString = nesteemMeisai.Kikaku.Replace("\r", string.Empty).Replace("\n", string.Empty);
                            if (checkString.Contains("!") || checkString.Contains("！") ||
                                CommonUtility.CheckStrLenB(checkString, LINE_BYTE_LENGTH_32) == CHECK_STR_LEN_NG)
                            {
                                w_MeisaiDetail.TEKIYO_KAISHI_KBN = 1;
                            }
                            else
                            {
                                w_MeisaiDetail.TEKIYO_KAISHI_KBN = 0;
                            }
                        }
                        else
                        {
                            w_MeisaiDetail.TEKIYO_KAISHI_KBN = 0;
                        }

                        //単位、数量、単価、金額共に入力されていない場合、NULLを登録
                        if (w_MeisaiDetail.TANI_NM == null && (w_MeisaiDetail.MEISAI_SU == null || w_MeisaiDetail.MEISAI_SU == 0) && (w_MeisaiDetail.MEISAI_TN == null || w_MeisaiDetail.MEISAI_TN == 0) && (w_MeisaiDetail.MEISAI_KG == null || w_MeisaiDetail.MEISAI_KG == 0))
                        {
                            // For example, no unit with quantity 0, price null and amount 0 makes
                            // all three null. With a unit such as "m", the zeros are kept.
                            w_MeisaiDetail.MEISAI_SU = null;
                            w_MeisaiDetail.MEISAI_TN = null;
                            w_MeisaiDetail.MEISAI_KG = null;
                        }

                        // Added before the tekiyo section so that the comment lookup further down
                        // can find this record.
                        meisaiDetailList.Add(w_MeisaiDetail);

                        // Only the first price item starts a new numbering block, and the match is
                        // by value. So both price items' tekiyo lines for this row share one
                        // MEISAI_NO and start at DISP_NO 1.
                        if (tkInfo.torikomisaki == tikukaItemCollection.First())
                        {
                            dispNo = 1;
                            tekiyoMeisaiNo = nesteemMeisai.MeisaiNo;
                        }

                        #endregion
                    }

                    #region 摘要作成

                    // Resets the per-price-item counter, so both price items number their tekiyo
                    // lines from the same dispNo.
                    iKk = 0;
                    // Evaluated after the detail section may have cleared the flag. So detail rows
                    // always take the first branch and continuation rows the second.
                    if (!(nesteemMeisai.TekiyoGyoFlg && nesteemMeisai.DispNo != 1))
                    {
                        if (!string.IsNullOrEmpty(nesteemMeisai.Kikaku))
                        {
                            // Kikaku is split at '!', each piece again at '！', and every piece is
                            // cut into chunks of at most LINE_BYTE_LENGTH_32 bytes. Split keeps
                            // empty pieces, such as the one between two adjacent separators.
                            var temp1 = nesteemMeisai.Kikaku
                                .Replace("\r", string.Empty)
                                .Replace("\n", string.Empty)
                                .Split(("!").First());
                            var temp2 = temp1
                                .SelectMany(x => x.Split(("！").First()))
                                .SelectMany(x => CommonUtility.SplitString(x, LINE_BYTE_LENGTH_32))
                                .ToArray();
                            // Each chunk becomes one tekiyo record, numbered upward from dispNo.
                            // For example, Kikaku "ABC!DEF" on a new detail row gives DISP_NO 1
                            // "ABC" and DISP_NO 2 "DEF", and dispNo becomes 3 after the last price
                            // item.
                            foreach (var tmp in temp2)
                            {
                                var tekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                {
                                    MEISAI_NO = tekiyoMeisaiNo,
                                    MOTO_TEI_KBN = tkInfo.torikomisaki,
                                    DISP_NO = dispNo + iKk,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = tmp
                                };
                                meisaiTekiyoList.Add(tekiyo);
                                iKk++;
                            }
                        }
                    }
                    else
                    {
                        // On a continuation row, Kikaku is appended as further tekiyo lines of the
                        // detail record identified by tekiyoMeisaiNo.
                        if (!string.IsNullOrEmpty(nesteemMeisai.Kikaku))
                        {
                            // Runs only for the first price item, and only while dispNo is still
                            // 1, meaning no tekiyo line has yet advanced the numbering for the
                            // current detail record.
                            if (tkInfo.torikomisaki == tikukaItemCollection.First() && dispNo == 1)
                            {
                                FileImportUtility.SetJigyoJodan(meisaiDetailList, tekiyoMeisaiNo);
                            }

                            // Performs the same split as the detail-row branch, done in one Split
                            // call on both separator characters.
                            var temp1 = nesteemMeisai.Kikaku
                                .Replace("\r", string.Empty)
                                .Replace("\n", string.Empty)
                                .Split(("!").First(), ("！").First());

                            var temp2 = temp1
                                .SelectMany(x => CommonUtility.SplitString(x, LINE_BYTE_LENGTH_32))
                                .ToArray();
                            // When the text has no separator and the byte-length check returns a
                            // positive value, a tekiyo record with a null name is written first.
                            // It takes one display number ahead of the wrapped chunks.
                            if (temp1.Length == 1 && CommonUtility.CheckStrLenB(temp1[0], LINE_BYTE_LENGTH_32) > 0)
                            {
                                var tekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                {
                                    MEISAI_NO = tekiyoMeisaiNo,
                                    MOTO_TEI_KBN = tkInfo.torikomisaki,
                                    DISP_NO = dispNo + iKk,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = null
                                };
                                meisaiTekiyoList.Add(tekiyo);
                                iKk++;
                            }

                            // Chunks continue numbering from dispNo, after any null record added
                            // above. For example, with dispNo 3 and Kikaku "GHI", and no null
                            // record, the line gets DISP_NO 3.
                            foreach (var str in temp2)
                            {
                                var tekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                {
                                    MEISAI_NO = tekiyoMeisaiNo,
                                    MOTO_TEI_KBN = tkInfo.torikomisaki,
                                    DISP_NO = dispNo + iKk,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = str
                                };
                                meisaiTekiyoList.Add(tekiyo);
                                iKk++;
                            }
                        }

                        #region 明細摘要コメント設定

                        // A continuation row's remark, comment and comment 2 texts are appended to
                        // the matching detail record rather than creating records of their own.
                        var comment1 = FileImportUtility.GetMeishoOrBiko(null, nesteemMeisai.TekiyoDowner, LINE_BYTE_LENGTH_BIKO_20);
                        var comment2 = nesteemMeisai.Bui;
                        string comment3;

                        // Chooses between Other1 and Other2 the same way as for a detail row's
                        // MEISAI_COMMENT_2.
                        if (torikomiSetei.COMMENT2_SONOTA1 ?? false)
                        {
                            comment3 = nesteemMeisai.Other1;
                        }
                        else
                        {
                            comment3 = nesteemMeisai.Other2;
                        }

                        // Takes the first record in the current list with this property number,
                        // the tekiyo MEISAI_NO and this price item. DefaultIfEmpty().First()
                        // yields null when no record matches.
                        var dh = meisaiDetailList
                            .Where(det => det.BUKEN_NO == torikomiSetei.BUKEN_NO &&
                                          det.MEISAI_NO == tekiyoMeisaiNo &&
                                          det.MOTO_TEI_KBN == tkInfo.torikomisaki)
                            .DefaultIfEmpty()
                            .First();

                        // If nothing matches, this continuation row's comments are not stored
                        // anywhere.
                        if (dh != null)
                        {
                            // Each text is appended after STR_CRLF. A null field is first seeded
                            // with STR_CRLF, so it holds two separators before the appended text.
                            // For example, MEISAI_BIKO "X" with comment1 "Y" gives X, STR_CRLF, Y.
                            dh.MEISAI_BIKO = (dh.MEISAI_BIKO ?? STR_CRLF) + STR_CRLF + comment1;
                            dh.MEISAI_COMMENT = (dh.MEISAI_COMMENT ?? STR_CRLF) + STR_CRLF + comment2;
                            dh.MEISAI_COMMENT_2 = (dh.MEISAI_COMMENT_2 ?? STR_CRLF) + STR_CRLF + comment3;
                        }

                        #endregion
                    }

                    // dispNo moves on only after the last price item, so the next row's lines
                    // follow those just written. With two price items, the second item's count is
                    // the one used.
                    if (tkInfo.torikomisaki == tikukaItemCollection.Last())
                    {
                        dispNo = dispNo + iKk;
                    }

                    #endregion
                }

                // Checked once per source row, after all of its price items have been added. A
                // false result from writeMeisaiData stops the import at once.
                if (meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                {
                    if (!writeMeisaiData()) return false;
                }
            }

            // Writes whatever is left after the last row. It is called even when no record was
            // added.
            if (!writeMeisaiData()) return false;

            return true;
        }
    }
}
