/*
 * Turns the rows of a re-import Excel sheet into two send lists and writes them out in batches
 * through writeMeisaiData. Each Excel row is expanded once per entry of torikomisakiList, and the
 * entry's position sets its role: first takes the Tanka1 columns, second the Tanka2 columns, and
 * every later one the common columns. Ordinary rows become detail records, while rows with
 * TekiyoGyoFlg and the kikaku texts become numbered tekiyo rows. dispNo and prevMeisaiNo carry
 * over from one Excel row to the next, so tekiyo rows attach to the last detail row written before
 * them. The shared fields meisaiDetailList and meisaiTekiyoList are recreated at the start,
 * filled, and flushed when the detail count reaches SEND_MEISAI_COUNT and again at the end.
 */
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// D000 データ取込ロジック
    /// </summary>
    public partial class D000_DataImport : Base.KServiceBase, ID000_DataImport
    {
        #region 再取込Excel送信処理

        /// <summary>
        /// 再取込Excel送信処理
        /// </summary>
        /// <returns>処理結果</returns>
        private bool sendMeisaiDataReuptakeExcel()
        {
            // 積み上げリストの初期化
            meisaiDetailList = new List<UdtDataTorikomiMeisaiDetail>(SEND_MEISAI_COUNT);
            // Both lists are recreated here with SEND_MEISAI_COUNT capacity, so anything left in
            // them by an earlier call is dropped before this sheet is processed.
            meisaiTekiyoList = new List<UdtDataTorikomiMeisaiTekiyo>(SEND_MEISAI_COUNT);
            // MeisaiNo of the latest detail row written for a destination whose HanyoMeishoKbn
            // equals the first destination's; tekiyo rows copy it as MEISAI_NO to hang under that
            // detail. It stays null until the first non-tekiyo row, so tekiyo rows at the top of
            // the sheet get a null MEISAI_NO. When a tekiyo row comes first after a detail (dispNo
            // still 1), FileImportUtility.SetJigyoJodan receives the detail list and this number.
            long? prevMeisaiNo = null;

            // 適用表示番号の初期化
            int dispNo = 1;

            // Rows must be handled in collection order because dispNo and prevMeisaiNo carry from
            // one row to the next; reordering the collection would attach tekiyo lines to a
            // different detail or renumber them.
            foreach (var meisaiItem in reuptakeExcelMeisaiCollection)
            {
                // cnt restarts for every Excel row, so the role of each destination depends only
                // on its position in torikomisakiList, not on its HanyoMeishoKbn value.
                int cnt = 1;
                // With three destinations, one ordinary Excel row yields three detail records that
                // share MEISAI_NO and differ in MOTO_TEI_KBN. HanyoMeishoKbn must be set on every
                // destination, since its Value is read unconditionally.
                foreach (var torikomisakiItem in torikomisakiList)
                {
                    // 1件目は単価1、2件目は単価2、以降は共通情報として扱う
                    var isSuryo = (cnt == 1);
                    // The second destination takes quantity, unit, price, amount and remarks from
                    // the Tanka2 columns, but its name still comes from the Tanka1MeisaiNm columns
                    // and SATEI_TN from KijunTanka, the same as the first.
                    var isTanka = (cnt == 2);
                    // Third and later destinations use Suryo, Tani, Tanka, Kingaku, BikoShita and
                    // Teika. TEIKA_RT is price over list price rounded to four places: Tanka 750
                    // with Teika 1000 gives 0.75, a null or zero Teika gives 1, and a null or zero
                    // Tanka with a Teika gives 0; the first two destinations do the same with
                    // their own price over TankaTeika. Only an overall destination with
                    // HanyoMeishoKbn 90 produces tekiyo rows.
                    var isOverall = !isSuryo && !isTanka;

                    // 単価区分
                    var tankaKbn = torikomisakiItem.HanyoMeishoKbn.Value;

                    // Tekiyo rows get no detail record, only description rows below. GYO_ID_NO is
                    // parsed as hexadecimal, so "1A" becomes 26, and Convert.ToInt64 throws on
                    // text that is not hex. TEKIYO_KAISHI_KBN is 1 when KikakuUe is set, or when
                    // KikakuShita has a line feed or CheckStrLenB returns -1 against
                    // LINE_BYTE_LENGTH_32, otherwise 0. The decimal places of MEISAI_SU are
                    // counted after construction because they depend on the value chosen for this
                    // destination.
                    if (!meisaiItem.TekiyoGyoFlg)
                    {
                        // 取込単価情報明細データを作成する
                        var meisaiDetail = new UdtDataTorikomiMeisaiDetail()
                        {
                            GYO_ID_NO = string.IsNullOrEmpty(meisaiItem.GyoIdNo) ? (long?)null : Convert.ToInt64(meisaiItem.GyoIdNo, 16),
                            MEISAI_NO = meisaiItem.MeisaiNo,
                            UCHIWAKE_NO = meisaiItem.UchiwakeNo,
                            DISP_NO = meisaiItem.DispNo,
                            MEISAI_ZOKUSEI_KBN = meisaiItem.ZokuseiKbn,
                            HAIJO_FLG = meisaiItem.ZokuseiStr == "排除",
                            MEISAI_SHUBETSU_KBN = meisaiItem.ShubetsuKbn,
                            KEI_KBN = meisaiItem.KeiKbn,
                            KIGO_NM = string.IsNullOrEmpty(meisaiItem.Kigo) ? null : meisaiItem.Kigo,
                            BUI_NM = meisaiItem.Bui,
                            MEISAI_NM = isOverall
                                        ? FileImportUtility.GetMeishoOrBiko(meisaiItem.MeishoUe, meisaiItem.MeishoShita, LINE_BYTE_LENGTH_32)
                                        : FileImportUtility.GetMeishoOrBiko(meisaiItem.Tanka1MeisaiNmUe, meisaiItem.Tanka1MeisaiNmShita, LINE_BYTE_LENGTH_32),
                            MEISAI_SU = isSuryo
                                        ? meisaiItem.Tanka1Su : isTanka
                                        ? meisaiItem.Tanka2Su : meisaiItem.Suryo,
                            TANI_NM = isSuryo
                                        ? meisaiItem.Tanka1TaniNm : isTanka
                                        ? meisaiItem.Tanka2TaniNm : meisaiItem.Tani,
                            MEISAI_TN = isSuryo
                                        ? meisaiItem.Tanka1Tanka : isTanka
                                        ? meisaiItem.Tanka2Tanka : meisaiItem.Tanka,
                            MEISAI_KG = isSuryo
                                        ? meisaiItem.Tanka1Kg : isTanka
                                        ? meisaiItem.Tanka2Kg : meisaiItem.Kingaku,
                            MEISAI_BIKO = isSuryo
                                        ? meisaiItem.Tanka1Biko : isTanka
                                        ? meisaiItem.Tanka2Biko : meisaiItem.BikoShita,
                            SATEI_TN = isSuryo
                                        ? meisaiItem.KijunTanka : isTanka
                                        ? meisaiItem.KijunTanka : isOverall
                                        ? meisaiItem.Teika : (decimal?)null,
                            BUKEN_NO = torikomiSetei.BUKEN_NO,
                            MOTO_TEI_KBN = tankaKbn,
                            MEISAI_SU_RT = 1,
                            HOKYU_RT = 1,
                            TNKA_KAKE_RT = 1,
                            TEIKA_KG = (isTanka || isSuryo)
                                ? meisaiItem.TankaTeika == null || meisaiItem.TankaTeika == 0 ? null : meisaiItem.TankaTeika
                                : isOverall
                                    ? meisaiItem.Teika == null || meisaiItem.Teika == 0 ? null : meisaiItem.Teika
                                    : (decimal?)null,
                            TEIKA_RT = (isTanka || isSuryo)
                                ? meisaiItem.TankaTeika == null || meisaiItem.TankaTeika == 0
                                    ? 1
                                    : (isSuryo ? meisaiItem.Tanka1Tanka : meisaiItem.Tanka2Tanka) == null || (isSuryo ? meisaiItem.Tanka1Tanka : meisaiItem.Tanka2Tanka) == 0
                                        ? 0
                                        : Math.Round((decimal)((isSuryo ? meisaiItem.Tanka1Tanka : meisaiItem.Tanka2Tanka) / meisaiItem.TankaTeika), 4)
                                : isOverall
                                    ? meisaiItem.Teika == null || meisaiItem.Teika == 0
                                        ? 1
                                        : meisaiItem.Tanka == null || meisaiItem.Tanka == 0
                                            ? 0
                                            : Math.Round((decimal)(meisaiItem.Tanka / meisaiItem.Teika), 4)
                                    : (decimal?)null,
                            KANKEIGIRI_FLG = false,
                            KAI_SHUBETSU_KBN = 0,
                            MEISAI_TN_SHOSU_KETA = 0,
                            MEISAI_SU_UCHI_KBN = 0,
                            MEISAI_KIN_UCHI_KBN = meisaiItem.KinUchiKbn,
                            TEKIYO_KAISHI_KBN = (!string.IsNullOrEmpty(meisaiItem.KikakuUe))
                                ? 1
                                : (!string.IsNullOrEmpty(meisaiItem.KikakuShita)
                                    && (meisaiItem.KikakuShita.Contains("\n") || SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(meisaiItem.KikakuShita, LINE_BYTE_LENGTH_32) == -1))
                                    ? 1
                                    : 0,
                            TORIKOMI_BIKO_2 = meisaiItem.Biko2,
                            TORIKOMI_BIKO_3 = meisaiItem.Biko3,
                            TORIKOMI_BUGAKARI = meisaiItem.Bugakari,
                            TORIKOMI_KOSU_SHUBETSU_CD = meisaiItem.KohiShubetsu,
                            TORIKOMI_TEI_KAKERITSU_CD = meisaiItem.TeiKakeritsuCd,
                        };
                        // 数量の小数桁数を設定する
                        meisaiDetail.MEISAI_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisaiDetail.MEISAI_SU, false);
                        // 取込単価情報明細データを送信リストに格納する
                        meisaiDetailList.Add(meisaiDetail);

                        // 共通情報１、設計書情報１に同じ設計書情報が入力されている場合
                        if (tankaKbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            // 新しい明細の適用行になるので、適用表示番号を1に初期化
                            dispNo = 1;
                            // 取込単価情報明細データの明細No
                            prevMeisaiNo = meisaiItem.MeisaiNo;
                        }
                    }

                    // 適用行データ（共通情報）
                    if (isOverall && tankaKbn == 90)
                    {
                        // 入力済みの新規適用開始行数
                        int kikakuGyo = 0;

                        // 規格名称１と規格名称２のどちらかにデータがあるか、適用行の場合
                        if (!string.IsNullOrEmpty(meisaiItem.KikakuUe) || meisaiItem.TekiyoGyoFlg)
                        {
                            // 適用行の場合
                            if (meisaiItem.TekiyoGyoFlg && dispNo == 1)
                            {
                                // 取込単価情報明細の事業情報を設定する
                                FileImportUtility.SetJigyoJodan(meisaiDetailList, prevMeisaiNo);
                            }

                            // 規格名称１に値がない場合
                            if (string.IsNullOrEmpty(meisaiItem.KikakuUe))
                            {
                                // 明細の適用で1行追加する
                                var meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                {
                                    MEISAI_NO = prevMeisaiNo,
                                    MOTO_TEI_KBN = tankaKbn,
                                    DISP_NO = dispNo,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                };
                                // 取込適用情報データを送信リストに格納する
                                meisaiTekiyoList.Add(meisaiTekiyo);
                                // The blank row still takes a display slot, so the KikakuShita
                                // rows that follow start one number later, at dispNo + kikakuGyo.
                                kikakuGyo++;
                            }
                            else
                            {
                                // 改行コードで配列化した場合の数
                                int arcount = 0;
                                // STR_CRLF sequences are first turned into \n so both kinds of
                                // break split alike. Each line is then cut by
                                // CommonUtility.SplitString, and every piece becomes its own row.
                                // With dispNo 3, a first line cut into two pieces and a second
                                // into one, DISP_NO runs 3, 4, 5 and arcount ends at 3, which is
                                // added to kikakuGyo.
                                var stringSplit = meisaiItem.KikakuUe.Replace(STR_CRLF, "\n").Split("\n".ToCharArray());
                                // 改行コードで配列化した場合の繰り返し
                                foreach (var item in stringSplit)
                                {
                                    // 分割した規格名称
                                    var strInfo = CommonUtility.SplitString(item, LINE_BYTE_LENGTH_32);
                                    // 規格名称の分繰り返し
                                    foreach (var info in strInfo.Select((x, index) => new { kikaku = x, index }))
                                    {
                                        // 明細の適用を行数分追加する
                                        var meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                        {
                                            MEISAI_NO = prevMeisaiNo,
                                            MOTO_TEI_KBN = tankaKbn,
                                            DISP_NO = dispNo + arcount + info.index,
                                            BUKEN_NO = torikomiSetei.BUKEN_NO,
                                        };
                                        // An empty piece still adds a row; only TEKIYO_NM is left
                                        // unset, so blank text keeps its slot and the numbering of
                                        // later rows does not change.
                                        if (!string.IsNullOrEmpty(info.kikaku))
                                        {
                                            // TEKIYO_NM is set only here, so placeholder rows and
                                            // rows for empty pieces carry no name.
                                            meisaiTekiyo.TEKIYO_NM = info.kikaku;
                                        }

                                        // 取込適用情報データを送信リストに格納する
                                        meisaiTekiyoList.Add(meisaiTekiyo);
                                    }

                                    // +行数を行う
                                    arcount += strInfo.Count;
                                }

                                // 適用開始行数
                                kikakuGyo += arcount;
                            }
                        }

                        // 規格名称２にデータがあるか、適用行の場合
                        if (!string.IsNullOrEmpty(meisaiItem.KikakuShita) || meisaiItem.TekiyoGyoFlg)
                        {
                            // 規格名称２に値がない場合
                            if (string.IsNullOrEmpty(meisaiItem.KikakuShita))
                            {
                                // 明細の適用で1行追加する
                                var meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                {
                                    MEISAI_NO = prevMeisaiNo,
                                    MOTO_TEI_KBN = tankaKbn,
                                    DISP_NO = dispNo + kikakuGyo,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                };
                                // 取込適用情報データを送信リストに格納する
                                meisaiTekiyoList.Add(meisaiTekiyo);
                                // This count, together with the KikakuUe rows, is what dispNo
                                // moves forward by when this destination is the last in
                                // torikomisakiList.
                                kikakuGyo++;
                            }
                            else
                            {
                                // 改行コードで配列化した場合の数
                                int arcount = 0;
                                // Split the same way as KikakuUe, but numbered after kikakuGyo so
                                // these rows follow the KikakuUe ones: three KikakuUe rows
                                // starting at dispNo 1 put the first KikakuShita row at 4.
                                var stringSplit = meisaiItem.KikakuShita.Replace(STR_CRLF, "\n").Split("\n".ToCharArray());
                                // 改行コードで配列化した場合の繰り返し
                                foreach (var item in stringSplit)
                                {
                                    // 分割した規格名称
                                    var strInfo = CommonUtility.SplitString(item, LINE_BYTE_LENGTH_32);
                                    // 規格名称の分繰り返し
                                    foreach (var info in strInfo.Select((x, index) => new { kikaku = x, index }))
                                    {
                                        // 明細の適用を行数分追加する
                                        var meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                        {
                                            MEISAI_NO = prevMeisaiNo,
                                            MOTO_TEI_KBN = tankaKbn,
                                            DISP_NO = dispNo + kikakuGyo + arcount + info.index,
                                            BUKEN_NO = torikomiSetei.BUKEN_NO,
                                        };
                                        // As above, an empty piece still counts toward the
                                        // numbering.
                                        if (!string.IsNullOrEmpty(info.kikaku))
                                        {
                                            // Only non-empty pieces get a name.
                                            meisaiTekiyo.TEKIYO_NM = info.kikaku;
                                        }

                                        // 取込適用情報データを送信リストに格納する
                                        meisaiTekiyoList.Add(meisaiTekiyo);
                                    }

                                    // +行数を行う
                                    arcount += strInfo.Count;
                                }

                                // 適用開始行数
                                kikakuGyo += arcount;
                            }
                        }

                        // 最終の取込先の場合
                        if (tankaKbn == torikomisakiList.Last().HanyoMeishoKbn)
                        {
                            // 適用表示番号を入力済みの行数分進める
                            dispNo = dispNo + kikakuGyo;
                        }
                    }
                    // 適用行データ（共通情報以外）
                    else if (!isOverall)
                    {
                        // 入力済みの新規適用開始行数
                        int kikakuGyo = 0;
                        // 規格名称１にデータがあるか、適用行の場合
                        if (!string.IsNullOrEmpty(meisaiItem.Tanka1KikakuNmUe) || meisaiItem.TekiyoGyoFlg)
                        {
                            // 適用行の場合
                            if (meisaiItem.TekiyoGyoFlg && dispNo == 1)
                            {
                                // 取込単価情報明細の事業情報を設定する
                                FileImportUtility.SetJigyoJodan(meisaiDetailList, prevMeisaiNo);
                            }

                            // 規格名称１に値がない場合
                            if (string.IsNullOrEmpty(meisaiItem.Tanka1KikakuNmUe))
                            {
                                // 明細の適用で1行追加する
                                var meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                {
                                    MEISAI_NO = prevMeisaiNo,
                                    MOTO_TEI_KBN = tankaKbn,
                                    DISP_NO = dispNo,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                };
                                // 取込適用情報データを送信リストに格納する
                                meisaiTekiyoList.Add(meisaiTekiyo);
                                // The blank row keeps its slot so the Tanka1KikakuNmShita rows
                                // begin after it. This block starts from the same dispNo as the
                                // overall block, so each destination numbers its own tekiyo rows
                                // from the same point and they are told apart by MOTO_TEI_KBN.
                                kikakuGyo++;
                            }
                            else
                            {
                                // 改行コードで配列化した場合の数
                                int arcount = 0;
                                // Both the first and the second destination read the
                                // Tanka1KikakuNm columns here. The split and numbering follow the
                                // KikakuUe case: breaks are normalized to \n, each line is cut by
                                // SplitString, and DISP_NO is dispNo plus the pieces already
                                // written plus the piece index.
                                var stringSplit = meisaiItem.Tanka1KikakuNmUe.Replace(STR_CRLF, "\n").Split("\n".ToCharArray());
                                // 改行コードで配列化した場合の繰り返し
                                foreach (var item in stringSplit)
                                {
                                    // 分割した規格名称
                                    var strInfo = CommonUtility.SplitString(item, LINE_BYTE_LENGTH_32);
                                    // 規格名称の分繰り返し
                                    foreach (var info in strInfo.Select((x, index) => new { kikaku = x, index }))
                                    {
                                        // 明細の適用を行数分追加する
                                        var meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                        {
                                            MEISAI_NO = prevMeisaiNo,
                                            MOTO_TEI_KBN = tankaKbn,
                                            DISP_NO = dispNo + arcount + info.index,
                                            BUKEN_NO = torikomiSetei.BUKEN_NO,
                                        };
                                        // An empty piece still adds a row so the count stays
                                        // aligned.
                                        if (!string.IsNullOrEmpty(info.kikaku))
                                        {
                                            // Name is set only for non-empty pieces.
                                            meisaiTekiyo.TEKIYO_NM = info.kikaku;
                                        }

                                        // 取込適用情報データを送信リストに格納する
                                        meisaiTekiyoList.Add(meisaiTekiyo);
                                    }

                                    // +行数を行う
                                    arcount += strInfo.Count;
                                }

                                // 適用開始行数
                                kikakuGyo += arcount;
                            }
                        }

                        // 規格名称２にデータがあるか、適用行の場合
                        if (!string.IsNullOrEmpty(meisaiItem.Tanka1KikakuNmShita) || meisaiItem.TekiyoGyoFlg)
                        {
                            // 規格名称２に値がない場合
                            if (string.IsNullOrEmpty(meisaiItem.Tanka1KikakuNmShita))
                            {
                                // 明細の適用で1行追加する
                                var meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                {
                                    MEISAI_NO = prevMeisaiNo,
                                    MOTO_TEI_KBN = tankaKbn,
                                    DISP_NO = dispNo + kikakuGyo,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                };
                                // 取込適用情報データを送信リストに格納する
                                meisaiTekiyoList.Add(meisaiTekiyo);
                                // Counted so the shared dispNo moves past this row when this is
                                // the last destination.
                                kikakuGyo++;
                            }
                            else
                            {
                                // 改行コードで配列化した場合の数
                                int arcount = 0;
                                // Numbered after the Tanka1KikakuNmUe rows via kikakuGyo: two such
                                // rows from dispNo 5 put the first row here at 7.
                                var stringSplit = meisaiItem.Tanka1KikakuNmShita.Replace(STR_CRLF, "\n").Split("\n".ToCharArray());
                                // 改行コードで配列化した場合の繰り返し
                                foreach (var item in stringSplit)
                                {
                                    // 分割した規格名称
                                    var strInfo = CommonUtility.SplitString(item, LINE_BYTE_LENGTH_32);
                                    // 規格名称の分繰り返し
                                    foreach (var info in strInfo.Select((x, index) => new { kikaku = x, index }))
                                    {
                                        // 明細の適用を行数分追加する
                                        var meisaiTekiyo = new UdtDataTorikomiMeisaiTekiyo()
                                        {
                                            MEISAI_NO = prevMeisaiNo,
                                            MOTO_TEI_KBN = tankaKbn,
                                            DISP_NO = dispNo + kikakuGyo + arcount + info.index,
                                            BUKEN_NO = torikomiSetei.BUKEN_NO,
                                        };
                                        // Empty pieces keep their slot.
                                        if (!string.IsNullOrEmpty(info.kikaku))
                                        {
                                            // Name is set only for non-empty pieces.
                                            meisaiTekiyo.TEKIYO_NM = info.kikaku;
                                        }

                                        // 取込適用情報データを送信リストに格納する
                                        meisaiTekiyoList.Add(meisaiTekiyo);
                                    }

                                    // +行数を行う
                                    arcount += strInfo.Count;
                                }

                                // 適用開始行数
                                kikakuGyo += arcount;
                            }
                        }


                        // 最終の取込先の場合
                        if (tankaKbn == torikomisakiList.Last().HanyoMeishoKbn)
                        {
                            // 適用表示番号を入力済みの行数分進める
                            dispNo = dispNo + kikakuGyo;
                        }
                    }

                    // 上限数に達する前であれば、処理を行わない
                    if (meisaiDetailList.Count >= SEND_MEISAI_COUNT)
                    {
                        // A batch is written as soon as the detail list reaches SEND_MEISAI_COUNT,
                        // checked after every destination rather than after every Excel row, so
                        // one row's records can land in two batches. The size of meisaiTekiyoList
                        // is not checked. A false result from writeMeisaiData ends the method with
                        // false and leaves the remaining rows unsent.
                        if (!writeMeisaiData()) return false;
                    }

                    // Has to run at the end of every destination pass; it is what moves the next
                    // destination from the first to the second to the common role.
                    cnt++;
                }
            }

            // 残りを送信する
            if (!writeMeisaiData()) return false;

            // Reached only when every writeMeisaiData call, including the final one for the
            // remainder, returned true.
            return true;
        }

        #endregion

    }
}
