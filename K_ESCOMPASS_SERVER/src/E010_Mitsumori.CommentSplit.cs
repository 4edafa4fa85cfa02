/*
 * Helpers for the estimate service that add records to a WsWriteMitsumoriPrm write parameter, and
 * that cut text by its byte length in the ENCODING_SHIFT_JIS encoding. The two comment builders
 * insert a new row right after a given uchiwake or meisai row. They renumber the later rows in the
 * same group and append the new info and detail records, all flagged "I". splitMeisaiTekiyo turns
 * one tekiyo text into numbered line records through splitByte, or into a single "D" record when
 * the text is empty, and flags the owning detail "U". The byte-cutting helpers count bytes rather
 * than characters and work to avoid returning half of a multi-byte character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Data;
using System.IO.Compression;
using Symetec =  SYMETEC_COMMON_LIB;
using KServer =  K_ESCOMPASS_SERVER_LIB;
using KCollection =  K_COLLECTION_COMMON_LIB;
using KCommon =  K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_SERVER.Base;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積[E010]
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase,IE010_Mitsumori
    {
        /// <summary>
        /// 明細摘要登録データを取得します。
        /// </summary>
        /// <param name="wsWrite">更新パラメタ</param>
        /// <param name="udtDetail">明細明細情報</param>
        /// <param name="tekiyoMoji">登録する文字</param>
        /// <param name="sizeByte">１レコードのサイズ文字数</param>
        /// <returns>明細摘要登録データ</returns>
        private IEnumerable<KCommon.DataObject.UserDataType.UdtIOMeisaiTekiyo> splitMeisaiTekiyo(KCommon.DataObject.WebService.WsWriteMitsumoriPrm wsWrite, KCommon.DataObject.UserDataType.UdtIOMeisaiDetail udtDetail, string tekiyoMoji, int sizeByte)
        {
            //使用する文字コードペー :932
            var sjisEnc = Encoding.GetEncoding(ENCODING_SHIFT_JIS);

            // The records built here are appended to wsWrite.MeisaiTekiyo and also returned, so
            // the caller and the write parameter hold the same objects.
            var tekiyos = new List<KCommon.DataObject.UserDataType.UdtIOMeisaiTekiyo>();
            KCommon.DataObject.UserDataType.UdtIOMeisaiTekiyo tekiyoTmp = null;

            //摘要名称の長さが0の場合
            if (sjisEnc.GetByteCount(tekiyoMoji) == 0)
            {
                //更新項目　更新区分＝"D"
                tekiyoTmp = new KCommon.DataObject.UserDataType.UdtIOMeisaiTekiyo();

                // An empty text gives exactly one record, flagged "D", with DISP_NO 1 and no
                // TEKIYO_NM. The detail's JUZOKU_GYOSU then drops to 0.
                tekiyoTmp.UPDATE_CD = "D";
                tekiyoTmp.MEISAI_NO = udtDetail.MEISAI_NO;
                tekiyoTmp.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                tekiyoTmp.DISP_NO = 1;
                tekiyoTmp.BUKEN_NO = udtDetail.BUKEN_NO;
                //明細摘要
                tekiyos.Add(tekiyoTmp);

                //更新項目　更新区分＝"U"
                udtDetail.UPDATE_CD = "U";
                //明細所属行数＝０
                udtDetail.JUZOKU_GYOSU = 0;
                udtDetail.USER_LAST_TS = DateTime.Now;
            }
            else
            {
                //配列作成
                var tekiyoMojis = splitByte(tekiyoMoji, sizeByte);

                // Select pairs each chunk with its zero-based index, so DISP_NO runs 1, 2, 3 in
                // the order splitByte produced the chunks. JUZOKU_GYOSU below then equals the
                // number of chunks. If sizeByte is below 1, splitByte returns nothing, so no
                // records are made and JUZOKU_GYOSU becomes 0 while the detail is still flagged
                // "U".
                foreach (var s in tekiyoMojis.Select((v, i) => new { Value = v, Index = i }))
                {
                    //更新項目　更新区分＝"I"
                    tekiyoTmp = new KCommon.DataObject.UserDataType.UdtIOMeisaiTekiyo();

                    tekiyoTmp.UPDATE_CD = "I";
                    tekiyoTmp.MEISAI_NO = udtDetail.MEISAI_NO;
                    tekiyoTmp.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                    tekiyoTmp.DISP_NO = s.Index + 1;
                    tekiyoTmp.BUKEN_NO = udtDetail.BUKEN_NO;
                    tekiyoTmp.TEKIYO_NM = s.Value;
                    //明細摘要
                    tekiyos.Add(tekiyoTmp);
                }

                //更新項目　更新区分＝"U"
                udtDetail.UPDATE_CD = "U";

                //明細所属行数＝明細摘要．レコード数
                udtDetail.JUZOKU_GYOSU = tekiyos.Count;
                udtDetail.USER_LAST_TS = DateTime.Now;
            }

            //明細の親の編集
            wsWrite.MeisaiDetail = wsWrite.MeisaiDetail.Contains(udtDetail) ? wsWrite.MeisaiDetail : wsWrite.MeisaiDetail.Concat(new[] { udtDetail }).ToArray();
            //明細摘要
            wsWrite.MeisaiTekiyo = wsWrite.MeisaiTekiyo.Concat(tekiyos).ToArray();

            // Before this return, the detail is appended to wsWrite.MeisaiDetail only when
            // Contains does not already find it, so a second call for the same detail object does
            // not add it twice. The tekiyo records are appended on every call, including the
            // single "D" record.
            return tekiyos;
        }

        /// <summary>
        /// 内訳情報内訳情報コメント情報を作成する。
        /// </summary>
        /// <param name="wsWrite">更新パラメタ</param>
        /// <param name="rec">見積コメント内訳データオブジェクト</param>
        /// <param name="kariNo">見積仮番号</param>
        private void newUchiwakeComment(KCommon.DataObject.WebService.WsWriteMitsumoriPrm wsWrite, KCommon.DataObject.DObject.DObjUchiwakeRec rec, long? kariNo)
        {
            //内訳情報
            #region 内訳情報
            var udt = newUchiwakeInf();
            //レコード更新区分     　        “I” 
            udt.UPDATE_CD = "I";
            //内訳情報．見積仮番号	        見積仮.仮番号
            udt.KARI_UCHIWAKE_NO = kariNo;
            //内訳情報．親内訳番号	    見積コメント内訳.内訳番号
            udt.OYA_UCHIWAKE_NO = rec.UchiwakeInf.OYA_UCHIWAKE_NO;
            //内訳情報．物件番号	        見積コメント内訳.物件番号
            udt.BUKEN_NO = rec.UchiwakeInf.BUKEN_NO;
            //内訳情報．表示順	        見積コメント内訳.表示順＋１
            udt.DISP_NO = rec.UchiwakeInf.DISP_NO + 1;
            //内訳情報．内訳属性区分	        ”１”：明細 
            udt.UCHIWAKE_ZOKUSEI_KBN = 1;
            //内訳情報．内訳種別区分	        見積コメント内訳．内訳種別区分
            udt.UCHIWAKE_SHUBETSU_KBN = rec.UchiwakeInf.UCHIWAKE_SHUBETSU_KBN;
            //内訳情報．空行フラグ	        ”False”
            udt.KARAGYO_FLG = false;
            #endregion
            //同物件番号同親内訳番号かつ、見積コメント内訳表示順より大きい内訳情報の表示順を1上げる
            int cnt = 1;
            // Shifts the later siblings that share BUKEN_NO and OYA_UCHIWAKE_NO with rec, so the
            // new row can take rec.DISP_NO + 1. The query is materialised before any DISP_NO
            // changes, and it runs before udt is appended, so udt itself is never renumbered.
            foreach (var h in wsWrite.UchiwakeInf
                .Where(A => A.BUKEN_NO == rec.UchiwakeInf.BUKEN_NO && A.OYA_UCHIWAKE_NO == rec.UchiwakeInf.OYA_UCHIWAKE_NO && A.DISP_NO > rec.UchiwakeInf.DISP_NO)
                .OrderBy(A => A.DISP_NO)
                .ToList())
            {
                // Rows already flagged "I" or "D" keep their flag. Every other shifted row is
                // flagged "U" so that its new DISP_NO is written.
                if (h.UPDATE_CD != "I" && h.UPDATE_CD != "D")
                {
                    h.UPDATE_CD = "U";
                }
                // Siblings are renumbered consecutively from rec.DISP_NO + 2 in their old order,
                // which also closes gaps. With rec at 3 and siblings at 4, 6 and 9, the new row
                // gets 4 and the siblings become 5, 6 and 7.
                h.DISP_NO = rec.UchiwakeInf.DISP_NO + cnt + 1;
                cnt++;
            }
            
            // UchiwakeInf is replaced by a new list of the old rows plus udt, so the new row sits
            // last in the list even though its DISP_NO places it right after rec.
            wsWrite.UchiwakeInf = wsWrite.UchiwakeInf.Concat(new[]{udt}).ToList();
            
            //内訳明細
            #region 内訳明細
            foreach (var h in rec.UchiwakeDetail)
            {
                // One detail record is made per entry in rec.UchiwakeDetail, sharing kariNo with
                // the new row. UCHIWAKE_SU_UCHI_KBN is fixed at 1 here, while the meisai version
                // sets its counterpart to 0. An empty UchiwakeDetail adds only the info row.
                var udtDetail = newUchiwakeDetail();

                //レコード更新区分     　        “I” 
                udtDetail.UPDATE_CD = "I";
                //内訳明細．見積仮番号	            見積仮.仮番号
                udtDetail.KARI_UCHIWAKE_NO = kariNo;
                //内訳明細．元帳ID	            見積コメント内訳明細.元帳ID
                udtDetail.MOTO_TEI_KBN = h.MOTO_TEI_KBN;
                //内訳明細．物件番号	            見積コメント内訳明細.物件番号
                udtDetail.BUKEN_NO = h.BUKEN_NO;
                //内訳明細．数量内訳区分	    ”１”
                udtDetail.UCHIWAKE_SU_UCHI_KBN = 1;
                //内訳明細．金額内訳区分	    ”０”
                udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
                //内訳明細．記号連動元帳ID	            見積コメント内訳明細.記号連動元帳ID
                udtDetail.UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN = h.UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN;
                //内訳明細．名称連動元帳ID	            見積コメント内訳明細.名称連動元帳ID
                udtDetail.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN = h.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN;
                //内訳明細．摘要連動元帳ID	            見積コメント内訳明細.摘要連動元帳ID
                udtDetail.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN = h.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN;
                //内訳明細．数量連動元帳ID	            見積コメント内訳明細.数量連動元帳ID
                udtDetail.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN = h.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN;
                //内訳明細．単位連動元帳ID	            見積コメント内訳明細.単位連動元帳ID
                udtDetail.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = h.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN;
                //内訳明細．単価連動元帳ID	            見積コメント内訳明細.単価連動元帳ID
                udtDetail.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN = h.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN;

                // Each detail is appended by building a new list, so wsWrite.UchiwakeDetail is
                // replaced once per detail instead of being changed in place.
                wsWrite.UchiwakeDetail = wsWrite.UchiwakeDetail.Concat(new[] { udtDetail }).ToList();
            }

            #endregion
        }

        /// <summary>
        /// 明細情報を作成します。
        /// </summary>
        /// <param name="wsWrite">更新パラメタ</param>
        /// <param name="rec">見積コメント明細データオブジェクト</param>
        /// <param name="kariNo">見積仮番号</param>
        private void newMeisaiComment(KCommon.DataObject.WebService.WsWriteMitsumoriPrm wsWrite, KCommon.DataObject.DObject.DObjMeisaiRec rec, long? kariNo)
        {
            //明細情報
            #region 明細情報
            var udt = newMeisaiInf();

            //レコード更新区分     　        “I” 
            udt.UPDATE_CD = "I";
            //明細情報．見積仮番号	            見積コメント内訳.見積仮番号
            udt.KARI_MEISAI_NO = kariNo;
            //明細情報．内訳番号	            見積コメント内訳.内訳番号
            udt.UCHIWAKE_NO = rec.MeisaiInf.UCHIWAKE_NO;
            //明細情報．親明細番号	            見積コメント明細.親明細番号
            udt.OYA_MEISAI_NO = rec.MeisaiInf.OYA_MEISAI_NO;
            //明細情報．物件番号	            見積コメント明細.物件番号
            udt.BUKEN_NO = rec.MeisaiInf.BUKEN_NO;
            //明細情報．表示順	            見積コメント明細.表示順＋１
            udt.DISP_NO = rec.MeisaiInf.DISP_NO + 1;
            //明細情報．明細属性区分	        ”１”：明細 
            udt.MEISAI_ZOKUSEI_KBN = 1;
            //明細情報．明細種別区分	        見積コメント明細．明細種別区分
            udt.MEISAI_SHUBETSU_KBN = rec.MeisaiInf.MEISAI_SHUBETSU_KBN;
            //明細情報．内外区分            見積コメント明細．内外区分
            udt.NAIGAI_KBN = rec.MeisaiInf.NAIGAI_KBN;
            //明細情報．明細　会種別区分           見積コメント明細．会種別区分
            udt.KAI_SHUBETSU_KBN = rec.MeisaiInf.KAI_SHUBETSU_KBN;
            //明細情報．明細　装機区分          見積コメント明細．装機区分
            udt.SOZAI_KIKI_KBN = rec.MeisaiInf.SOZAI_KIKI_KBN;
            //明細情報．空行フラグ	        ”False”
            udt.KARAGYO_FLG = false;
            //明細情報．ﾕｰｻﾞｰ最終更新日       現在の時刻
            udt.USER_LAST_TS = DateTime.Now;
            #endregion

            //同物件番号同内訳番号同親明細番号かつ、見積コメント明細表示順より大きい明細情報の表示順を1上げる
            int cnt = 1;
            // The insertion works as in newUchiwakeComment, but the group is narrower: a sibling
            // must match BUKEN_NO, UCHIWAKE_NO and OYA_MEISAI_NO and sit after rec. ToArray fixes
            // the set and its order before renumbering, and udt is not yet in MeisaiInf.
            foreach (var m in wsWrite.MeisaiInf
                .Where(A => A.BUKEN_NO == rec.MeisaiInf.BUKEN_NO && A.UCHIWAKE_NO == rec.MeisaiInf.UCHIWAKE_NO && A.OYA_MEISAI_NO == rec.MeisaiInf.OYA_MEISAI_NO && A.DISP_NO > rec.MeisaiInf.DISP_NO)
                .OrderBy(A => A.DISP_NO).ToArray())
            {
                // Same flag rule as for uchiwake rows: "I" and "D" stay, and anything else becomes
                // "U".
                if (m.UPDATE_CD != "I" && m.UPDATE_CD != "D")
                {
                    m.UPDATE_CD = "U";
                }
                // Example: with rec at 1 and siblings at 2 and 3, the new row takes 2 and the
                // siblings become 3 and 4.
                m.DISP_NO = rec.MeisaiInf.DISP_NO + cnt + 1;
                cnt++;
            }
            
            // The new row is appended only after the renumbering, so the filter above cannot catch
            // it.
            wsWrite.MeisaiInf = wsWrite.MeisaiInf.Concat(new[]{udt}).ToList();
            

            //明細明細
            #region 明細明細

            foreach (var m in rec.MeisaiDetail)
            {
                // Unlike the uchiwake version, both MEISAI_SU_UCHI_KBN and MEISAI_KIN_UCHI_KBN are
                // 0, and each detail gets its own USER_LAST_TS from DateTime.Now.
                var udtDetail = newMeisaiDetail();

                //レコード更新区分     　        “I” 
                udtDetail.UPDATE_CD = "I";
                //明細明細．見積仮番号	            見積明細.見積仮番号
                udtDetail.KARI_MEISAI_NO = kariNo;
                //明細明細．元帳ID	            見積コメント明細明細.元帳ID
                udtDetail.MOTO_TEI_KBN = m.MOTO_TEI_KBN;
                //明細明細．物件番号	            見積コメント明細明細.物件番号
                udtDetail.BUKEN_NO = m.BUKEN_NO;
                //明細明細．数量内訳区分	    ”０”
                udtDetail.MEISAI_SU_UCHI_KBN = 0;
                //明細明細．金額内訳区分	    ”０”
                udtDetail.MEISAI_KIN_UCHI_KBN = 0;
                //明細明細．記号連動元帳ID	            見積コメント明細明細.記号連動元帳ID
                udtDetail.MEISAI_KIGO_RENDO_MOTO_TEI_KBN = m.MEISAI_KIGO_RENDO_MOTO_TEI_KBN;
                //明細明細．名称連動元帳ID	            見積コメント明細明細.名称連動元帳ID
                udtDetail.MEISAI_NM_RENDO_MOTO_TEI_KBN = m.MEISAI_NM_RENDO_MOTO_TEI_KBN;
                //明細明細．摘要連動元帳ID	            見積コメント明細明細.摘要連動元帳ID
                udtDetail.MEISAI_TEKI_RENDO_MOTO_TEI_KBN = m.MEISAI_TEKI_RENDO_MOTO_TEI_KBN;
                //明細明細．数量連動元帳ID	            見積コメント明細明細.数量連動元帳ID
                udtDetail.MEISAI_SU_RENDO_MOTO_TEI_KBN = m.MEISAI_SU_RENDO_MOTO_TEI_KBN;
                //明細明細．単位連動元帳ID	            見積コメント明細明細.単位連動元帳ID
                udtDetail.MEISAI_TANI_RENDO_MOTO_TEI_KBN = m.MEISAI_TANI_RENDO_MOTO_TEI_KBN;
                //明細明細．単価連動元帳ID	            見積コメント明細明細.単価連動元帳ID
                udtDetail.MEISAI_TN_RENDO_MOTO_TEI_KBN = m.MEISAI_TN_RENDO_MOTO_TEI_KBN;
                //明細明細．ﾕｰｻﾞｰ最終更新日         現在の時刻
                udtDetail.USER_LAST_TS = DateTime.Now;
                // MeisaiDetail is rebuilt as a new array on every append, the same property
                // splitMeisaiTekiyo extends.
                wsWrite.MeisaiDetail = wsWrite.MeisaiDetail.Concat(new[] { udtDetail }).ToArray();
                
            }

            #endregion
        }

        /// <summary>
        /// WordXMLLetter用のテキストの切取(バイト)の左側を行う
        /// </summary>
        /// <param name="inStr">対象文字列</param>
        /// <param name="lenByte">切取文字数</param>
        /// <returns>切り取ったWordXMLLetter用の文字列</returns>
        private string cutLeftB(string inStr, int lenByte)
        {
            // Returns the longest prefix of inStr whose encoded length is at most lenByte bytes,
            // without cutting a character in two.
            var sjisEnc = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
            //切り出す文字列が文字列バイト数以上の場合
            byte[] bytes = sjisEnc.GetBytes(inStr);
            // A string that already fits is returned unchanged.
            if (bytes.Length <= lenByte)
            {
                return inStr;
            }

            // Decoding the first lenByte bytes gives a starting character count. When the cut
            // falls inside a two-byte character, the decoded text can count one extra character,
            // so this prefix may still exceed lenByte.
            string result = inStr.Substring(0, sjisEnc.GetString(bytes, 0, lenByte).Length);
            // Removes one character at a time from the end until the byte count fits. For example,
            // a four-byte prefix of two two-byte characters with lenByte 3 is trimmed to one
            // character of two bytes.
            while ((sjisEnc.GetByteCount(result)) > lenByte)
            {
                result = result.Substring(0, result.Length - 1);
            }

            return result;
        }

        /// <summary>
        /// WordXMLLetter用のテキストの切取(バイト)の指定の値から右側を行う
        /// </summary>
        /// <param name="inStr">対象文字列</param>
        /// <param name="nStart">文字列バイト位置 開始値</param>
        /// <param name="lenByte">切取文字数</param>
        /// <returns>切り取ったWordXMLLetter用の文字列</returns>
        private string cutMidB(string inStr, int nStart, int lenByte)
        {
            // nStart is a 1-based byte position. The result is meant to hold the characters lying
            // wholly within bytes nStart to nStart + lenByte - 1.
            var sjisEnc = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
            //切り出す文字列が文字列バイト数以上の場合
            byte[] bytes = sjisEnc.GetBytes(inStr);

            // A start beyond the last byte gives an empty string. For example, 5 bytes with nStart
            // 6 returns empty, while nStart 5 still reads the last byte.
            if (bytes.Length < nStart)
            {
                return String.Empty;
            }

            //残りの文字列を切るのではなく、あればあるだけ切る
            if (bytes.Length < (nStart - 1) + lenByte)
            {
                // Clamps the length to the bytes that remain. For example, 10 bytes with nStart 8
                // and lenByte 5 gives lenByte 3, covering bytes 8 to 10.
                lenByte = (bytes.Length - (nStart - 1));
            }

            // Decoding a slice that starts or ends inside a two-byte character leaves stray
            // characters at its edges, which the two checks below remove.
            string result = sjisEnc.GetString(bytes, nStart - 1, lenByte);

            // headStr decodes bytes 1 to nStart, so its last position stands for the character of
            // inStr that holds byte nStart. If result does not begin with that same character, the
            // slice began inside a character and its first character is dropped.
            String headStr = sjisEnc.GetString(bytes, 0, nStart);
            char headCharStr = inStr[headStr.Length - 1];
            if (result != "" && headCharStr != result[0])
            {
                result = result.Substring(1);
            }

            // The same check is made for the end, using bytes 1 to nStart + lenByte - 1. If
            // result's last character differs from inStr's character at that position, the slice
            // ended inside a character and its last character is dropped.
            headStr = sjisEnc.GetString(bytes, 0, (nStart - 1) + lenByte);
            headCharStr = inStr[headStr.Length - 1];
            if (result != "" && headCharStr != result[result.Length - 1])
            {
                result = result.Substring(0, result.Length - 1);
            }

            return result;
        }

        /// <summary>
        /// WordXMLLetter用のセル名称のテキストの分割(バイト)を行う
        /// </summary>
        /// <param name="inStr">対象文字列</param>
        /// <param name="sizeByte">１レコードのサイズ文字数</param>
        /// <returns>分割した結果が入ったリスト</returns>
        private string[] splitByte(string inStr, int sizeByte)
        {
            // A greedy split that walks inStr one char at a time and packs characters into pieces
            // of at most sizeByte bytes, never breaking a character. With one-byte a and b,
            // two-byte X and Y, and sizeByte 4: a (1), ab (2), then abX reaches 4 and is emitted,
            // and Y is emitted at the end, giving ["abX", "Y"].
            List<string> cellNameList = new List<string>();
            string tmpText = String.Empty;

            //使用する文字コードペー :932
            var sjisEnc = Encoding.GetEncoding(ENCODING_SHIFT_JIS);

            //対象文字がnullの場合
            if (inStr == null || 1 > sizeByte)
            {
                // Null input or a size below 1 gives an empty array. An empty string also gives
                // one, since neither the loop nor the final flush adds anything.
                return cellNameList.ToArray();
            }

            for (int i = 0; i < inStr.Length; i++)
            {
                string s = inStr[i].ToString();

                // tmpText is re-encoded on each step, so counts stay exact for mixed one- and
                // two-byte text.
                int tmpTextAndSCount = sjisEnc.GetByteCount(tmpText) + sjisEnc.GetByteCount(s);

                // A piece that lands exactly on sizeByte is closed with s included. A piece that
                // would overflow is closed without s, and s opens the next piece.
                if (tmpTextAndSCount == sizeByte)
                {
                    //文字列を設定リストに反映
                    cellNameList.Add(tmpText + s);

                    //退避変数クリア
                    tmpText = String.Empty;
                }
                else if (tmpTextAndSCount > sizeByte)
                {
                    //文字列を設定リストに反映
                    cellNameList.Add(tmpText);

                    //退避文字列に反映途中の文字列を設定
                    tmpText = s;
                }
                else
                {
                    //退避文字列に反映途中の文字列を設定
                    tmpText += s;
                }
            }

            //退避文字列が""でない場合
            if (!tmpText.Equals(String.Empty))
            {
                //文字列を設定リストに反映
                cellNameList.Add(tmpText);
            }

            // The flush above has already added the last partial piece, so every character of
            // inStr appears in exactly one piece.
            return cellNameList.ToArray();
        }

        /// <summary>
        /// WordXMLLetter用の改行テキストの分割を行う
        /// </summary>
        /// <param name="inSTr">対象文字列</param>
        /// <returns>分割した結果が入った文字列</returns>
        private string[] splitCrlf(string inSTr)
        {

            // Null gives a one-element array holding an empty string, so callers always get at
            // least one line.
            if (inSTr == null)
            {
                return new string[] { String.Empty };
            }

            // StringSplitOptions.None keeps empty entries, so consecutive or trailing CRLF
            // separators yield empty strings, and text without CRLF gives one element.
            return inSTr.Split(new string[] { CRLF }, StringSplitOptions.None);
        }

        /// <summary>
        /// 指定半角SP数カウントを取得
        /// </summary>
        /// <param name="cnt">半角SPカウント数</param>
        /// <returns>xml用からの文字列</returns>
        private string hanSpace(int cnt)
        {
            string sp = String.Empty;
            // PadLeft on the empty string yields exactly cnt spaces, and 0 gives an empty string.
            // A negative cnt makes PadLeft throw ArgumentOutOfRangeException.
            return sp.PadLeft(cnt, ' ');
        }

        /// <summary>
        /// 指定した文字列から半角及び全角のスペースを全て除去する
        /// </summary>
        /// <param name="val">半角及び全角のスペースを除去する文字列</param>
        /// <returns>半角及び全角のスペースを除去した文字列</returns>
        private string cutSpace(string val)
        {
            // Null passes through as null instead of becoming an empty string.
            if (val == null)
            {
                return null;
            }

            // Only the half-width space and the full-width ideographic space are removed. Tabs,
            // line breaks and other whitespace remain.
            val = val.Replace(" ", String.Empty);
            return val.Replace("　", String.Empty);
        }
    }
}
