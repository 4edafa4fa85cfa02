/*
 * Rewrites estimate line names and remarks so that each stored line fits 32 Shift-JIS bytes, and
 * collects the changed rows into the write parameter. cnvMeisaiDataTo32 loads the line rows for a
 * property number and groups them by UCHIWAKE_NO. For each group it loads the full data through
 * setAllMeisaiData, reshapes each line's names with makeMeisaiMeishoTo32 (which uses
 * cnvMeisaiMeishoTo32) and its remarks with makeMeisaiTekiyo32, then renumbers the display order
 * once at the end. The wsWrite collections are grown by Concat and ToArray, which replaces each
 * collection. splitUchiwakeTekiyo does the same 32-byte splitting for breakdown remarks and marks
 * the rows it produces with update codes.
 */
namespace K_ESCOMPASS_SERVER
{
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_SERVER.Base;
    using SYMETEC_COMMON_LIB.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Web;

    /// <summary>
    /// E010_見積
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// 「32字変換」パターン1
        /// </summary>
        /// <param name="info">64字変換情報</param>
        /// <param name="wsWrite">[OUT]64字変換Prm</param>
        private bool cnvMeisaiDataTo32(VmConvertTo32Inf info, WsWriteMitsumoriPrm wsWrite)
        {
            // 64字変換用の明細情報を取得
            IEnumerable<UdtIOMeisaiInf> meisaiInf = this.readMeisaiInfListBukenKey(info.BukenNo);
            // A null read means no line data was found; the method returns false before any
            // wsWrite collection is initialized.
            if (meisaiInf == null)
            {
                // 取得できなかったら終了
                return false;
            }

            // Each distinct UCHIWAKE_NO, null included, drives one setAllMeisaiData load; ToArray
            // runs the query once.
            IEnumerable<long?> hanList = meisaiInf.Select(A => A.UCHIWAKE_NO).Distinct().ToArray();
            // These must be non-null before the loop, because Concat below and
            // makeMeisaiMeishoTo32 read them.
            wsWrite.MeisaiInf = new List<UdtIOMeisaiInf>();
            wsWrite.MeisaiDetail = new List<UdtIOMeisaiDetail>();
            wsWrite.MeisaiTekiyo = new List<UdtIOMeisaiTekiyo>();

            foreach (var han in hanList)
            {
                // 32字変換に必要なデータを取得
                WsWriteMitsumoriPrm wsRead = new WsWriteMitsumoriPrm();

                // Fills a fresh wsRead with this group's line, detail and, when the flag is set,
                // remark rows.
                this.setAllMeisaiData(info.BukenNo, han, wsRead, info.MeisaiTekiyoFlag);

                // Adding this group's lines before the names are converted lets the temporary
                // number in makeMeisaiMeishoTo32 exceed every line number loaded so far.
                wsWrite.MeisaiInf = wsWrite.MeisaiInf.Concat(wsRead.MeisaiInf).ToArray();

                // 見積明細表の32字変換を行う
                foreach (UdtIOMeisaiInf udtKihon in wsRead.MeisaiInf)
                {
                    DObjMeisaiRec meisaiRec = new DObjMeisaiRec();
                    meisaiRec.MeisaiInf = udtKihon;
                    // Detail rows are matched by MEISAI_NO and ordered by MOTO_TEI_KBN.
                    meisaiRec.MeisaiDetail = wsRead.MeisaiDetail.Where(A => A.MEISAI_NO == meisaiRec.MeisaiInf.MEISAI_NO).OrderBy(A => A.MOTO_TEI_KBN).ToArray();

                    if (info.MeisaiNameFlag == true)
                    {
                        // 名称を32字変換する
                        this.makeMeisaiMeishoTo32(info, wsWrite, meisaiRec);
                    }

                    // rec.MeisaiTekiyo is filled only on this branch, which is the only branch
                    // that calls makeMeisaiTekiyo32.
                    if (info.MeisaiTekiyoFlag == true)
                    {
                        // DBから摘要情報を取得
                        meisaiRec.MeisaiTekiyo = wsRead.MeisaiTekiyo.Where(A => A.MEISAI_NO == meisaiRec.MeisaiInf.MEISAI_NO).OrderBy(A => A.MOTO_TEI_KBN).ThenBy(A => A.DISP_NO).ToArray();

                        // 見積摘要をもとに32字変換する
                        this.makeMeisaiTekiyo32(info, wsWrite, meisaiRec);
                    }
                }
            }

            // 見積明細表の行順
            this.renewMeisaiDispNo(wsWrite);
            // renewMeisaiDispNo runs once, after every group has been added.
            return true;
        }

        /// <summary>
        /// 見積明細表の名称を32字変換する
        /// </summary>
        /// <param name="info">64字情報</param>
        /// <param name="wsWrite">[OUT]64字情報</param>
        /// <param name="rec">見積明細情報</param>
        private void makeMeisaiMeishoTo32(VmConvertTo32Inf info, WsWriteMitsumoriPrm wsWrite, DObjMeisaiRec rec)
        {
            // 仮明細番号の算出
            long? kariCode = 1;
            // The temporary number is the highest of MEISAI_NO, or KARI_MEISAI_NO where MEISAI_NO
            // is null, plus one. For example, 5 and a null with temporary number 7 give 8. If
            // every value is null, Max yields null and so does kariCode. It is computed once per
            // record, so all overflow rows of this record share it.
            if (wsWrite.MeisaiInf.Count() > 0)
            {
                // MEISAI_NOがないデータがあったら仮番号を採番する
                long? max = wsWrite.MeisaiInf.Select(A => A.MEISAI_NO != null ? A.MEISAI_NO : A.KARI_MEISAI_NO).Max();
                kariCode = max + 1;
            }

            // shift-jisに変換
            Encoding sjisEncoding = Encoding.GetEncoding(ENCODING_SHIFT_JIS);

            // 変換結果
            string tmpNM = null;

            //元名称
            string moto = string.Empty;

            // 追加するデータリスト
            List<UdtIOMeisaiDetail> insertlist = new List<UdtIOMeisaiDetail>();

            // Details are walked by property, line number and then MOTO_TEI_KBN.
            foreach (var udtDetail in rec.MeisaiDetail.OrderBy(g => g.BUKEN_NO).ThenBy(g => g.MEISAI_NO).ThenBy(g => g.MOTO_TEI_KBN))
            {
                // Empty names are left untouched and produce no overflow row.
                if (string.IsNullOrEmpty(udtDetail.MEISAI_NM))
                {
                    continue;
                }

                // 32字変換した名称を取得
                tmpNM = cnvMeisaiMeishoTo32(info, rec.MeisaiInf, udtDetail);

                if (tmpNM == null)
                {
                    continue;
                }

                // The name is kept before it is overwritten, so that a change can be detected
                // below.
                moto = udtDetail.MEISAI_NM;

                // 32バイトずつの配列
                List<string> meishoSplitLength32ByteList = new List<string>();

                // 64バイトを改行コードで区切る
                var meisho2Value = this.splitCrlf(tmpNM);

                // Each CRLF-separated segment is cut into 32-byte pieces on its own, so a line
                // break always starts a new piece. A 40-byte first line and a 10-byte second line
                // would give pieces of 32, 8 and 10 bytes.
                foreach (var EdiShoKen2 in meisho2Value)
                {
                    meishoSplitLength32ByteList.AddRange(this.splitByte(EdiShoKen2, BYTE_SIZE_32));
                }

                // 明細に登録する
                if (meishoSplitLength32ByteList.Count == 0)
                {
                    udtDetail.MEISAI_NM = null;
                }
                else if (meishoSplitLength32ByteList.Count == 1)
                {
                    udtDetail.MEISAI_NM = meishoSplitLength32ByteList[0];
                }
                else
                {
                    // Only the first two pieces stay on the detail, joined by CRLF.
                    udtDetail.MEISAI_NM = meishoSplitLength32ByteList[0] + this.CRLF + meishoSplitLength32ByteList[1];
                }

                // Only details whose name actually changed are stamped "U" with the current time
                // and queued for output.
                if (moto != udtDetail.MEISAI_NM)
                {
                    udtDetail.UPDATE_CD = "U";
                    udtDetail.USER_LAST_TS = DateTime.Now;
                    insertlist.Add(udtDetail);
                }

                // Pieces three and four go to a temporary comment row under kariCode with the same
                // MOTO_TEI_KBN. Pieces after the fourth are not written anywhere.
                if (meishoSplitLength32ByteList.Count > 2)
                {
                    // DefaultIfEmpty(null) makes First return null instead of throwing when no
                    // temporary row exists yet.
                    UdtIOMeisaiDetail kariUdt = wsWrite.MeisaiDetail.Where(A => A.KARI_MEISAI_NO == kariCode && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).DefaultIfEmpty(null).First();

                    // 仮レコードがない場合は作成
                    if (kariUdt == null)
                    {
                        // The second lookup uses First, which throws if newMeisaiComment added no
                        // row for this MOTO_TEI_KBN.
                        this.newMeisaiComment(wsWrite, rec, kariCode);
                        // 仮レコード取得
                        kariUdt = wsWrite.MeisaiDetail.Where(A => A.KARI_MEISAI_NO == kariCode && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).First();
                    }

                    if (meishoSplitLength32ByteList.Count == 3)
                    {
                        kariUdt.MEISAI_NM = meishoSplitLength32ByteList[2];
                    }
                    else
                    {
                        kariUdt.MEISAI_NM = meishoSplitLength32ByteList[2] + this.CRLF + meishoSplitLength32ByteList[3];
                    }
                }
            }

            // Changed details are appended after any temporary rows that newMeisaiComment added.
            wsWrite.MeisaiDetail = wsWrite.MeisaiDetail.Concat(insertlist).ToArray();
        }

        /// <summary>
        /// 見積明細表の名称を32字変換して摘要明細と名称の再生成を行う
        /// </summary>
        /// <param name="info">64字情報</param>
        /// <param name="udtKihon">見積明細情報</param>
        /// <param name="udtDetail">見積明細内訳情報</param>
        /// <returns>32バイトで変換した名称</returns>
        private string cnvMeisaiMeishoTo32(VmConvertTo32Inf info, UdtIOMeisaiInf udtKihon, UdtIOMeisaiDetail udtDetail)
        {
            // 変換結果
            string tmpName = string.Empty;

            // shift-jisに変換
            Encoding sjisEncoding = Encoding.GetEncoding(ENCODING_SHIFT_JIS);

            // 1行目の名称
            string name1Line = string.Empty;

            // 2行目の名称
            string name2Line = string.Empty;

            // 名称の配列
            var splitName = this.splitCrlf(udtDetail.MEISAI_NM);

            // Only a two-segment name fills both lines. Any other count keeps just the first
            // segment, which requires splitCrlf to return at least one element.
            if (splitName.Count() == 2)
            {
                name1Line = splitName[0];
                name2Line = splitName[1];
            }
            else
            {
                name1Line = splitName[0];
            }

            // The two lines are joined with no break between them.
            tmpName = name1Line + name2Line;

            if (info.IsMeisaiNameCutGather == true)
            {
                // 詰める場合
                var cutData = name1Line + name2Line;
                // When the space-stripped name fits 32 bytes (for example 20 + 10 bytes), it all
                // moves to the second line and the first becomes empty. Otherwise both lines stay
                // as they are.
                if (sjisEncoding.GetByteCount(this.cutSpace(cutData)) <= BYTE_SIZE_32)
                {
                    // 32に収まる場合2行目に追加
                    name1Line = string.Empty;
                    name2Line = this.cutSpace(cutData);
                }

                tmpName = name1Line + name2Line;
            }

            // Strips spaces from each line separately, after any gathering.
            if (info.IsMeisaiNameCutSpace == true)
            {
                // 詰めて半角
                name1Line = this.cutSpace(name1Line);
                name2Line = this.cutSpace(name2Line);

                tmpName = name1Line + name2Line;
            }

            // Moves the part name only for MOTO_TEI_KBN 0 to 9, and only when a part name exists.
            // The part row is marked "U" even when its name is not cleared.
            if (info.IsBuiMove == true && !string.IsNullOrEmpty(udtKihon.BUI_NM))
            {
                // 部位移動
                if (udtDetail.MOTO_TEI_KBN >= 0 && udtDetail.MOTO_TEI_KBN <= 9)
                {
                    // 部位がある場合
                    var bui = udtKihon.BUI_NM.Replace(this.CRLF, string.Empty);

                    // 更新コード
                    udtKihon.UPDATE_CD = "U";

                    // For MOTO_TEI_KBN 9 the part name is cleared on the line after it has been
                    // copied into bui.
                    if (udtDetail.MOTO_TEI_KBN == 9)
                    {
                        udtKihon.BUI_NM = null;
                    }

                    // The part name gets its own line when the name fits 32 bytes. Otherwise it is
                    // prefixed with hanSpace padding and followed by a trailing CRLF. info.Space
                    // must have a value on that path.
                    if (sjisEncoding.GetByteCount(tmpName) <= BYTE_SIZE_32)
                    {
                        // 32byte以内に収まっている
                        tmpName = bui + this.CRLF + name1Line + name2Line;
                    }
                    else
                    {
                        tmpName = bui + hanSpace(info.Space.Value) + name1Line + name2Line + this.CRLF;
                    }
                }
            }

            return tmpName;
        }

        /// <summary>
        /// 「32字変換」摘要
        /// </summary>
        /// <param name="info">64字変換情報</param>
        /// <param name="wsWrite">[OUT]64字変換Prm</param>
        /// <param name="rec">見積明細情報</param>
        private void makeMeisaiTekiyo32(VmConvertTo32Inf info, WsWriteMitsumoriPrm wsWrite, DObjMeisaiRec rec)
        {
            //// shift-jisに変換
            Encoding sjisEncoding = Encoding.GetEncoding(ENCODING_SHIFT_JIS);

            List<UdtIOMeisaiTekiyo> meisaiTekiyoList = null;

            // 変換前の摘要
            string moto = string.Empty;

            // 32字変換後の摘要
            string tmpTekiyo = string.Empty;

            foreach (var udtDetail in rec.MeisaiDetail)
            {
                // Remarks for each detail are matched on both MEISAI_NO and MOTO_TEI_KBN and
                // joined in DISP_NO order with no separator, so the breaks between the old rows
                // disappear.
                meisaiTekiyoList = rec.MeisaiTekiyo.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO).ToList();

                // 摘要を結合
                moto = string.Join(string.Empty, meisaiTekiyoList.Select(A => A.TEKIYO_NM));

                tmpTekiyo = moto;

                // Gathering keeps the stripped text only when it fits 32 bytes. Otherwise the
                // joined text is used unchanged.
                if (info.IsMeisaiTekiyoCutGather == true)
                {
                    tmpTekiyo = moto;

                    if (sjisEncoding.GetByteCount(this.cutSpace(moto)) <= BYTE_SIZE_32)
                    {
                        // 詰めて1行に収まる場合
                        tmpTekiyo = this.cutSpace(moto);
                    }
                }

                // This starts again from the unstripped text, so when it is set it overrides the
                // gathering result.
                if (info.IsMeisaiTekiyoCutSpace == true)
                {
                    // 詰めて半角
                    tmpTekiyo = this.cutSpace(moto);
                }

                // 32byteで摘要を分割する
                this.splitMeisaiTekiyo(wsWrite, udtDetail, tmpTekiyo, BYTE_SIZE_32);
            }
        }

        /// <summary>
        /// 内訳明細摘要分割
        /// </summary>
        /// <param name="wsWrite">Write情報</param>
        /// <param name="udtDetail">内訳明細情報</param>
        /// <param name="tekiyoMoji">摘要文字</param>
        /// <param name="sizeByte">抜き出すサイズ</param>
        /// <returns>内訳明細摘要情報</returns>
        private IEnumerable<UdtIOUchiwakeTekiyo> splitUchiwakeTekiyo(WsWriteMitsumoriPrm wsWrite, UdtIOUchiwakeDetail udtDetail, string tekiyoMoji, int sizeByte)
        {
            //// shift-jisに変換
            Encoding sjisEncoding = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
            List<UdtIOUchiwakeTekiyo> retList = new List<UdtIOUchiwakeTekiyo>();
            UdtIOUchiwakeTekiyo udtTekiyo = null;

            // 無い場合
            if (sjisEncoding.GetByteCount(tekiyoMoji) == 0)
            {
                // Empty text yields a single "D" row at DISP_NO 1 with no name, and sets the
                // detail's JUZOKU_GYOSU to 0.
                udtTekiyo = new UdtIOUchiwakeTekiyo();
                udtTekiyo.UPDATE_CD = "D";
                udtTekiyo.UCHIWAKE_NO = udtDetail.UCHIWAKE_NO;
                udtTekiyo.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                udtTekiyo.DISP_NO = 1;
                udtTekiyo.BUKEN_NO = udtDetail.BUKEN_NO;
                retList.Add(udtTekiyo);

                // 最上行なので変化は明細の更新のみ
                udtDetail.UPDATE_CD = "U";
                udtDetail.JUZOKU_GYOSU = 0;
            }
            else
            {
                // Each piece becomes an "I" row numbered from 1. If splitByte returns three
                // pieces, DISP_NO runs 1 to 3 and JUZOKU_GYOSU becomes 3.
                string[] splitStringList = this.splitByte(tekiyoMoji, sizeByte);
                for (int i = 0; i < splitStringList.Length; i++)
                {
                    udtTekiyo = new UdtIOUchiwakeTekiyo();
                    udtTekiyo.UPDATE_CD = "I";
                    udtTekiyo.UCHIWAKE_NO = udtDetail.UCHIWAKE_NO;
                    udtTekiyo.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                    udtTekiyo.DISP_NO = i + 1;
                    udtTekiyo.BUKEN_NO = udtDetail.BUKEN_NO;
                    udtTekiyo.TEKIYO_NM = splitStringList[i];
                    retList.Add(udtTekiyo);
                }

                udtDetail.UPDATE_CD = "U";
                udtDetail.JUZOKU_GYOSU = retList.Count;
            }

            // The detail is added only if the collection does not already contain it, so repeated
            // calls for the same detail do not add it twice.
            if (!wsWrite.UchiwakeDetail.Contains(udtDetail))
            {
                List<UdtIOUchiwakeDetail> udtList = new List<UdtIOUchiwakeDetail>();
                udtList.Add(udtDetail);
                wsWrite.UchiwakeDetail = wsWrite.UchiwakeDetail.Concat(udtList).ToArray();
            }

            // The returned list holds the same row objects that were appended to UchiwakeTekiyo.
            wsWrite.UchiwakeTekiyo = wsWrite.UchiwakeTekiyo.Concat(retList).ToArray();

            return retList;
        }
    }
}
