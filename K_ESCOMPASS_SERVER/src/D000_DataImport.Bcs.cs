/*
 * Turns each row of bcsMeisaiCollection into UdtDataTorikomiMeisaiDetail records in
 * meisaiDetailList and UdtDataTorikomiMeisaiTekiyo records in meisaiTekiyoList. Each row is
 * repeated once per torikomisakiList entry, with that entry's HanyoMeishoKbn written as
 * MOTO_TEI_KBN. Rows without Tekiyo_Gyo_Flg become detail records. Rows with the flag only add
 * tekiyo records and append their BIKO text to the detail they follow, linked through
 * tekiyoMeisaiNo. Tekiyo DISP_NO values come from dispNoOffset. Both lists are shared fields
 * passed to writeMeisaiData: it is called when the detail count reaches SEND_MEISAI_COUNT after a
 * row, and once more at the end. Any false result ends the method with false.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 取込データ管理サーバ 本体
    /// </summary>
    public partial class D000_DataImport : Base.KServiceBase, ID000_DataImport
    {
        /// <summary>
        /// 明細データの送信（実施支払）
        /// </summary>
        /// <returns>true/false 処理結果</returns>
        private bool sendMeisaiDataBcs()
        {
            //明細データ送信
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            //摘要データ送信
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);

            // Kari_Meisai_No of the latest row without Tekiyo_Gyo_Flg, taken at the first
            // torikomisakiList entry. Tekiyo records and the BIKO append use it, so it stays null
            // until such a row has been processed.
            long? tekiyoMeisaiNo = null;

            // Starting DISP_NO for tekiyo records. It is reset to 1 at each row without
            // Tekiyo_Gyo_Flg, so rows with the flag continue the numbering of the row before them.
            // When a Tekiyo_Gyo_Flg row arrives at the last entry while this is still 1,
            // FileImportUtility.SetJigyoJodan is called with tekiyoMeisaiNo.
            int dispNoOffset = 1;

            //科目コード
            string kamokuCD = null;

            // All torikomisakiList entries are handled for a row before the detail count is
            // checked. A row can therefore push meisaiDetailList past SEND_MEISAI_COUNT by up to
            // one fewer than the number of entries before writeMeisaiData runs.
            foreach (var data in bcsMeisaiCollection)
            {
                //科目設定あり、業種コードが"P"の場合のみ、科目を取得
                if (flgKamokuSet && data.GYOSHU_CD == "P")
                {
                    // The row's SO_NO chooses which of KAISO_NO1 to KAISO_NO7 is used; any value
                    // outside those seven cases leaves so_no null.
                    SO_NO? kaiso_No = (SO_NO?)data.SO_NO;
                    int? so_no = null;

                    switch (kaiso_No)
                    {
                        case SO_NO.SO_NO_1:
                            so_no = data.KAISO_NO1;
                            break;
                        case SO_NO.SO_NO_2:
                            so_no = data.KAISO_NO2;
                            break;
                        case SO_NO.SO_NO_3:
                            so_no = data.KAISO_NO3;
                            break;
                        case SO_NO.SO_NO_4:
                            so_no = data.KAISO_NO4;
                            break;
                        case SO_NO.SO_NO_5:
                            so_no = data.KAISO_NO5;
                            break;
                        case SO_NO.SO_NO_6:
                            so_no = data.KAISO_NO6;
                            break;
                        case SO_NO.SO_NO_7:
                            so_no = data.KAISO_NO7;
                            break;
                        default:
                            //処理なし
                            break;
                    }

                    // kamokuCD is declared outside the row loop. A null so_no, or a row that fails
                    // the test above, therefore keeps the value set by an earlier row.
                    if (so_no != null)
                    {
                        // Padded with zeros to four characters, e.g. 12 gives "0012"; PadLeft does
                        // not shorten values of five or more digits.
                        kamokuCD = so_no.ToString().PadLeft(4, '0');
                    }
                }

                foreach (var torikomisakiKbn in torikomisakiList)
                {
                    // .Value throws InvalidOperationException if an entry's HanyoMeishoKbn is
                    // null; the number becomes MOTO_TEI_KBN on every record built for this entry.
                    int mototeiKbn = torikomisakiKbn.HanyoMeishoKbn.Value;

                    // Only rows without Tekiyo_Gyo_Flg build a detail record; flagged rows go
                    // straight to the tekiyo handling below.
                    if (data.Tekiyo_Gyo_Flg == false)
                    {
                        //明細データ設定
                        var meisai = new UdtDataTorikomiMeisaiDetail();
                        meisai.MEISAI_NO = data.Kari_Meisai_No;
                        meisai.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        meisai.UCHIWAKE_NO = data.Kari_Uchiwake_No;
                        meisai.OYA_MEISAI_NO = data.Kari_Oya_Meisai_No;
                        meisai.MOTO_TEI_KBN = mototeiKbn;

                        meisai.MEISAI_ZOKUSEI_KBN = data.Zokusei_Kbn;
                        meisai.MEISAI_SHUBETSU_KBN = data.Shubetsu_Kbn;
                        meisai.KEI_KBN = data.Kei_Kbn;
                        // A null BUI_FLG counts as false. When the flag is set, MEISHO_UE_NM goes
                        // to BUI_NM and MEISAI_NM is built from MEISHO_SHITA_NM alone. Otherwise
                        // both parts are combined by GetMeishoOrBiko at LINE_BYTE_LENGTH_32.
                        if (torikomiSetei.BUI_FLG != null && (bool)torikomiSetei.BUI_FLG)
                        {
                            meisai.BUI_NM = FileImportUtility.GetBuiMeisho(data.MEISHO_UE_NM);
                            meisai.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(null, data.MEISHO_SHITA_NM, LINE_BYTE_LENGTH_32);
                        }
                        else
                        {
                            meisai.MEISAI_NM = FileImportUtility.GetMeishoOrBiko(data.MEISHO_UE_NM, data.MEISHO_SHITA_NM, LINE_BYTE_LENGTH_32);
                        }
                        meisai.DISP_NO = data.Disp_No;
                        meisai.TORIKOMI_GAIBU_SYSTEM_KBN = torikomiSetei.DATA_KEISHIKI;
                        meisai.MEISAI_SU = data.SURYO_SU;
                        meisai.MEISAI_SU_UCHI_KBN = 0; //確定値_0
                        // The digit count is computed from the value just assigned, so MEISAI_SU
                        // must be set first; MEISAI_TN follows the same order below.
                        meisai.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisai.MEISAI_SU, false);
                        meisai.MEISAI_SU_RT = 1; //確定値_1
                        meisai.HOKYU_RT = 1; //確定値_1
                        meisai.TANI_NM = data.KOSHO_NM;
                        meisai.TEIKA_RT = 1; //確定値_1
                        meisai.MEISAI_TN = data.TANKA_TN;
                        meisai.MEISAI_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisai.MEISAI_TN, true);
                        meisai.MEISAI_KG = data.Kingaku;

                        // Only a Kin_Uchi_Kbn of 3 gives a non-zero value, chosen by GYOSHU_CD: E
                        // gives MEISAI_KIN_UCHI_KBN_10, B gives 11 and Q gives
                        // MEISAI_KIN_UCHI_KBN_13. Every other case writes 0.
                        if (data.Kin_Uchi_Kbn == 3 && data.Kin_Uchi_Kbn != null)
                        {
                            switch (data.GYOSHU_CD)
                            {
                                case "E":
                                    meisai.MEISAI_KIN_UCHI_KBN = MEISAI_KIN_UCHI_KBN_10;
                                    break;
                                case "B":
                                    meisai.MEISAI_KIN_UCHI_KBN = 11;
                                    break;
                                case "Q":
                                    meisai.MEISAI_KIN_UCHI_KBN = MEISAI_KIN_UCHI_KBN_13;
                                    break;
                                default: //書込み行なし
                                    meisai.MEISAI_KIN_UCHI_KBN = 0;
                                    break;
                            }
                        }
                        else
                        {
                            //書込み行なし
                            meisai.MEISAI_KIN_UCHI_KBN = 0;
                        }

                        //明細備考
                        if (!String.IsNullOrEmpty(data.BIKO_UE_NM) && String.IsNullOrEmpty(data.BIKO_SHITA_NM))//摘要上欄に摘要を分けて8行目まで設定した場合
                        {
                            // BIKO_UE_NM alone is kept unchanged with STR_CRLF appended, skipping
                            // the line handling used in the other branch.
                            meisai.MEISAI_BIKO = data.BIKO_UE_NM + STR_CRLF;
                        }
                        else
                        {
                            // Every other combination, both empty included, is built by
                            // GetMeishoOrBiko at LINE_BYTE_LENGTH_BIKO_20.
                            meisai.MEISAI_BIKO = FileImportUtility.GetMeishoOrBiko(data.BIKO_UE_NM, data.BIKO_SHITA_NM, LINE_BYTE_LENGTH_BIKO_20);
                        }

                        meisai.KANKEIGIRI_FLG = false;
                        //摘要開始行区分(摘要開始行区分が１行　事業情報摘要以外は、行設定あり の指定)
                        meisai.KAI_SHUBETSU_KBN = 0;

                        // Judged from the same SHIYO_UE_NM and SHIYO_SHITA_NM that the tekiyo
                        // records below are built from.
                        meisai.TEKIYO_KAISHI_KBN = FileImportUtility.JudgeTekiyoKaishiGyoKbn(data.SHIYO_UE_NM, data.SHIYO_SHITA_NM, true);

                        // Version 1.0 uses a fixed TNKA_KAKE_RT of 1. When flgKamokuSet is true,
                        // it writes kamokuCD to both KAMOKU_CD and USER_CODE1_TXT; this stays null
                        // if no earlier row has set it. Other versions copy the rate, TEIKA,
                        // KENSETSU_SHIKIZAI_CD and SEKEI_KIGO from the row.
                        if (torikomiSetei.VERSION == 1.0m)
                        {
                            meisai.TNKA_KAKE_RT = 1;
                            if (flgKamokuSet)
                            {
                                meisai.KAMOKU_CD = kamokuCD;
                                meisai.USER_CODE1_TXT = kamokuCD;
                            }
                        }
                        else
                        {
                            meisai.TNKA_KAKE_RT = data.TANKA_KAKERITSU;
                            meisai.TEIKA_KG = data.TEIKA;
                            meisai.TORIKOMI_GAIBU_BUZAI_CD = data.KENSETSU_SHIKIZAI_CD;
                            meisai.KIGO_NM = data.SEKEI_KIGO;
                        }

                        // Added before the tekiyo handling so that a later Tekiyo_Gyo_Flg row can
                        // find it by BUKEN_NO, MEISAI_NO and MOTO_TEI_KBN.
                        this.meisaiDetailList.Add(meisai);

                        // 行No
                        if (mototeiKbn == this.torikomisakiList.First().HanyoMeishoKbn)
                        {
                            // Runs only at the first entry. Because the offset advances only at
                            // the last entry, every entry of this row numbers its tekiyo records
                            // from 1.
                            dispNoOffset = 1;
                            tekiyoMeisaiNo = data.Kari_Meisai_No;
                        }
                    }

                    // 摘要データ
                    // 行No(offset)
                    int rowNo = 0;
                    // 摘要開始行区分
                    // 1
                    if (data.Tekiyo_Gyo_Flg)
                    {
                        // 事業情報摘要の場合
                        if (mototeiKbn == this.torikomisakiList.Last().HanyoMeishoKbn && dispNoOffset == 1)
                        {
                            //事業情報摘要が行1の場合、
                            //明細テーブル摘要開始行区分を事業情報摘要にする。
                            FileImportUtility.SetJigyoJodan(this.meisaiDetailList, tekiyoMeisaiNo);
                        }
                    }

                    // ・摘要スペース数計算し、
                    //   指定文字数ごとに複数行に分割して登録
                    if (data.Tekiyo_Gyo_Flg || !string.IsNullOrEmpty(data.SHIYO_UE_NM))
                    {
                        // For flagged rows this block runs even with an empty SHIYO_UE_NM. One
                        // blank record without TEKIYO_NM then takes the position, and rowNo moves
                        // by one.
                        if (String.IsNullOrEmpty(data.SHIYO_UE_NM))
                        {
                            var tekiyo = new UdtDataTorikomiMeisaiTekiyo { MEISAI_NO = tekiyoMeisaiNo
                                                                                            , MOTO_TEI_KBN = mototeiKbn
                                                                                            , DISP_NO = dispNoOffset + rowNo
                                                                                            , BUKEN_NO = torikomiSetei.BUKEN_NO };
                            meisaiTekiyoList.Add(tekiyo);
                            rowNo++;
                        }
                        else
                        {
                            var shiyoUeRowCount = 0;
                            // Whole STR_CRLF sequences are removed first, so the split breaks only
                            // where a single character of STR_CRLF stands alone. Each piece is
                            // then cut into LINE_BYTE_LENGTH_32 chunks.
                            string[] shiyoUENmSplits = data.SHIYO_UE_NM.Replace(STR_CRLF, String.Empty).Split(STR_CRLF.ToCharArray());
                            foreach (var shiyoUeNm in shiyoUENmSplits)
                            {
                                var shiyoUeNms = CommonUtility.SplitString(shiyoUeNm, LINE_BYTE_LENGTH_32);
                                foreach (var shiyo in shiyoUeNms.Select((shiyo, index) => new { shiyo, index }))
                                {
                                    // DISP_NO adds the chunks of earlier pieces and the chunk
                                    // index. Example: with dispNoOffset 1 and rowNo 0, a first
                                    // piece of two chunks gives 1 and 2, and a second piece of one
                                    // chunk gives 3.
                                    var tekiyo = new UdtDataTorikomiMeisaiTekiyo { MEISAI_NO = tekiyoMeisaiNo
                                                                                    , MOTO_TEI_KBN = mototeiKbn
                                                                                    , DISP_NO = dispNoOffset + rowNo + shiyoUeRowCount + shiyo.index
                                                                                    , BUKEN_NO = torikomiSetei.BUKEN_NO
                                                                                    , TEKIYO_NM = shiyo.shiyo };
                                    meisaiTekiyoList.Add(tekiyo);
                                }
                                shiyoUeRowCount += shiyoUeNms.Count;
                            }
                            // rowNo now covers all SHIYO_UE_NM records, so SHIYO_SHITA_NM records
                            // continue after them.
                            rowNo += shiyoUeRowCount;
                        }
                    }

                    // ・摘要スペース数計算し、
                    //   指定文字数ごとに複数行に分割して登録
                    if (string.IsNullOrEmpty(data.SHIYO_SHITA_NM))
                    {
                        // This block runs for every row and entry, so an empty SHIYO_SHITA_NM
                        // still adds one blank record.
                        var tekiyo = new UdtDataTorikomiMeisaiTekiyo { MEISAI_NO = tekiyoMeisaiNo
                                                                                        , MOTO_TEI_KBN = mototeiKbn
                                                                                        , DISP_NO = dispNoOffset + rowNo
                                                                                        , BUKEN_NO = torikomiSetei.BUKEN_NO };
                        meisaiTekiyoList.Add(tekiyo);
                        rowNo++;
                    }
                    else
                    {
                        var shiyoShitaRowCount = 0;
                        // Same splitting and numbering as for SHIYO_UE_NM, starting from the
                        // current rowNo.
                        string[] shiyoShitaNmSplits = data.SHIYO_SHITA_NM.Replace(STR_CRLF, String.Empty).Split(STR_CRLF.ToCharArray());
                        foreach (var shiyoShitaNm in shiyoShitaNmSplits)
                        {
                            var shiyoShitaNms = CommonUtility.SplitString(shiyoShitaNm, LINE_BYTE_LENGTH_32);
                            foreach (var shiyo in shiyoShitaNms.Select((shiyo, index) => new { shiyo, index }))
                            {
                                var tekiyo = new UdtDataTorikomiMeisaiTekiyo { MEISAI_NO = tekiyoMeisaiNo
                                                                                , MOTO_TEI_KBN = mototeiKbn
                                                                                , DISP_NO = dispNoOffset + rowNo + shiyoShitaRowCount + shiyo.index
                                                                                , BUKEN_NO = torikomiSetei.BUKEN_NO
                                                                                , TEKIYO_NM = shiyo.shiyo };
                                meisaiTekiyoList.Add(tekiyo);
                            }
                            shiyoShitaRowCount += shiyoShitaNms.Count;
                        }
                        rowNo += shiyoShitaRowCount;
                    }
                    // ・明細テーブル備考へ、摘要名称と内訳々内訳３名称登録
                    //   （摘要、内訳の名称・備考は改行付けて登録）
                    if (data.Tekiyo_Gyo_Flg)
                    {
                        // Finds the detail for tekiyoMeisaiNo under this entry.
                        // DefaultIfEmpty(null).First() gives null instead of throwing when no
                        // match is in the list.
                        var bikiMeisai = meisaiDetailList.Where(A => A.BUKEN_NO == torikomiSetei.BUKEN_NO
                                                                && A.MEISAI_NO == tekiyoMeisaiNo
                                                                && A.MOTO_TEI_KBN == mototeiKbn)
                            .DefaultIfEmpty(null)
                            .First();

                        if (bikiMeisai != null)
                        {
                            var biko_Ue = data.BIKO_UE_NM ?? String.Empty;
                            var biko_Shita = data.BIKO_SHITA_NM ?? String.Empty;

                            var biko = biko_Ue + STR_CRLF + biko_Shita;

                            // Appends STR_CRLF, then BIKO_UE_NM and BIKO_SHITA_NM joined by
                            // STR_CRLF. A null MEISAI_BIKO starts from one STR_CRLF, so the result
                            // then begins with two.
                            bikiMeisai.MEISAI_BIKO = (bikiMeisai.MEISAI_BIKO ?? STR_CRLF) + STR_CRLF + biko; //20180619修正
                        }
                    }

                    if (mototeiKbn == this.torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        // Advanced only at the last entry, using that entry's rowNo, so all
                        // entries share one numbering. Example: an offset of 1 plus three records
                        // gives 4 for the next row.
                        dispNoOffset = dispNoOffset + rowNo;
                    }
                }

                //送信する明細データ件数が最大件数を超えた場合
                if (meisaiDetailList.Count() >= SEND_MEISAI_COUNT) //20180502修正
                {
                    //明細データ書込み(摘要も送信済みのデータ含む)
                    if (writeMeisaiData() == false)
                    {
                        //データ取込中断
                        return false;
                    }
                }
            }

            //最後に溜まった明細データを送信
            if (writeMeisaiData() == false)
            {
                //データ取込中断
                return false;
            }

            // Reached only when every writeMeisaiData call, in the loop and for the remainder,
            // returned true.
            return true;
        }
    }
}
