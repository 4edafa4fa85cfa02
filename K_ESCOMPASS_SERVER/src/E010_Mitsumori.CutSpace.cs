/*
 * Trims unneeded spaces from the uchiwake and meisai text stored under one BukenNo, driven by the
 * flags in VmCutSpaceInf, and gathers the rows it touches into the caller's WsWriteMitsumoriPrm.
 * cutSpaceUchiwake and cutSpaceMeisai each load a fresh copy of the data into a separate parameter
 * object, reset the matching lists on wsWrite, and group the detail rows under each header row
 * into a record. Each record is then handed to the detail and tekiyo helpers. The detail helpers
 * edit rows in place, set UPDATE_CD to "U" and append them to wsWrite, so the lists must be reset
 * before they run. Each entry point ends by renumbering display numbers on wsWrite.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Text;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori
    {
        #region 内訳の不要スペースカット
        /// <summary>
        /// Returns false only when setAllUchiwakeData fails for info.BukenNo; otherwise it rebuilds
        /// wsWrite's uchiwake lists from the edited rows and returns true. Source rows are read
        /// from the separate wsWriteUchiwake, while wsWrite receives only the output.
        /// </summary>
        private bool cutSpaceUchiwake(VmCutSpaceInf info, WsWriteMitsumoriPrm wsWrite)
        {
            WsWriteMitsumoriPrm wsWriteUchiwake;
            //内訳回りの不要スペースを削除
            wsWriteUchiwake = new WsWriteMitsumoriPrm();
            if (!setAllUchiwakeData(info.BukenNo, wsWriteUchiwake, info.UchiwakeTekiyoFlag))
            {
                return false;
            }
            // These lists are replaced before the loop because cutSpaceUchiwakeDetail appends to
            // wsWrite.UchiwakeDetail and checks it to avoid adding a row twice.
            wsWrite.UchiwakeInf = new List<UdtIOUchiwakeInf>();
            wsWrite.UchiwakeDetail = new List<UdtIOUchiwakeDetail>();
            wsWrite.UchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();

            foreach (var udtInf in wsWriteUchiwake.UchiwakeInf)
            {
                var rec = new DObjUchiwakeRec();
                rec.UchiwakeInf = udtInf;
                // Detail rows are matched to the header by UCHIWAKE_NO and ordered by
                // MOTO_TEI_KBN, so each record holds only its own rows in a fixed order.
                rec.UchiwakeDetail = wsWriteUchiwake.UchiwakeDetail
                    .Where(A => A.UCHIWAKE_NO == rec.UchiwakeInf.UCHIWAKE_NO)
                    .OrderBy(A => A.MOTO_TEI_KBN)
                    .ToArray();
                //内訳明細の適用チェックＯＮ時
                if (info.UchiwakeDetailFlag == true)
                {
                    //内訳明細回りの不要スペースカット
                    cutSpaceUchiwakeDetail(info, wsWrite, rec);
                }

                //内訳摘要の適用チェックＯＮ時
                if (info.UchiwakeTekiyoFlag == true)
                {
                    // Tekiyo rows are gathered only when the tekiyo flag is on, ordered by
                    // MOTO_TEI_KBN and then DISP_NO; cutSpaceUchiwakeTekiyo regroups them per
                    // detail row.
                    rec.UchiwakeTekiyo = wsWriteUchiwake.UchiwakeTekiyo
                        .Where(A => A.UCHIWAKE_NO == rec.UchiwakeInf.UCHIWAKE_NO)?
                        .OrderBy(A => A.MOTO_TEI_KBN)?
                        .ThenBy(A => A.DISP_NO)
                        .ToArray();
                    cutSpaceUchiwakeTekiyo(info, wsWrite, rec);
                }
            }
            //アップデート対象の表示番号を振り直し
            renewUchiwakeDispNo(wsWrite);
            return true;
        }

        /// <summary>
        /// 内訳明細の不要スペースをカットします。
        /// </summary>
        private void cutSpaceUchiwakeDetail(VmCutSpaceInf info, WsWriteMitsumoriPrm wsWrite, DObjUchiwakeRec rec)
        {

            // Shift_JIS byte counts, not character counts, decide whether a two-line name fits on
            // one line.
            var Encoding = System.Text.Encoding.GetEncoding(ENCODING_SHIFT_JIS);
            var udt = new List<UdtIOUchiwakeDetail>();

            StringBuilder saveBuilder = null;

            // Each detail row is edited in place, and that same object is what gets appended to
            // wsWrite.UchiwakeDetail.
            foreach (UdtIOUchiwakeDetail udtDetail in rec.UchiwakeDetail)
            {
                //内訳名の上段または下段チェックＯＮ時にカット対象
                if (info.UchiwakeNameUpper == true || info.UchiwakeNameLower == true)
                {
                    string upperNM = string.Empty;
                    string lowerNM = string.Empty;

                    //改行コードで分割
                    string[] splitNM = splitCrlf(udtDetail.UCHIWAKE_NM);
                    
                    // A name with exactly one line break splits into an upper and a lower line;
                    // for any other piece count only the first piece is kept, as the lower line,
                    // and the upper line stays empty.
                    if (splitNM.Length == 2)
                    {
                        upperNM = splitNM[0];
                        lowerNM = splitNM[1];
                    }
                    else
                    {
                        lowerNM = splitNM[0];
                    }
                    //内訳名の上段チェックＯＮ時
                    if (info.UchiwakeNameUpper == true)
                    {
                        upperNM = cutSpace(upperNM);
                    }
                    //内訳名の下段チェックＯＮ時
                    if (info.UchiwakeNameLower == true)
                    {
                        lowerNM = cutSpace(lowerNM);
                    }
                    saveBuilder = new StringBuilder();
                    saveBuilder = new StringBuilder();

                    //内訳名を１行にまとめる指定時
                    if (info.IsUchiwakeNameGather == true)
                    {
                        // Example: a 10-byte upper line and a 12-byte lower line join into one
                        // line only if their 22 bytes do not exceed BYTE_SIZE_32. If they exceed
                        // it and the upper line is empty, only the lower line is kept; otherwise
                        // the two lines stay separated by CRLF.
                        if (Encoding.GetByteCount(upperNM + lowerNM) <= BYTE_SIZE_32)
                        {
                            saveBuilder.Append(upperNM);
                            saveBuilder.Append(lowerNM);
                        }
                        else if(string.IsNullOrEmpty(upperNM))
                        {
                            saveBuilder.Append(lowerNM);
                        }
                        else
                        {
                            saveBuilder.Append(upperNM);
                            saveBuilder.Append(CRLF);
                            saveBuilder.Append(lowerNM);
                        }
                    }
                    else
                    {
                        if (upperNM == null)
                        {
                            saveBuilder.Append(lowerNM);
                        }
                        else
                        {
                            // Without gathering, the line break is put back only when the original
                            // name had two lines, so a one-line name stays one line.
                            if (splitNM.Length == 2)
                            {
                                saveBuilder.Append(upperNM);
                                saveBuilder.Append(CRLF);
                            }
                            saveBuilder.Append(lowerNM);
                        }
                    }
                    // The name is written back and marked "U" whenever either name flag is on,
                    // even if no space was removed.
                    udtDetail.UCHIWAKE_NM = saveBuilder.ToString();
                    udtDetail.UPDATE_CD = "U";
                }
                //内訳単位のチェックＯＮ時
                if (info.UchiwakeTani == true && !string.IsNullOrEmpty(udtDetail.TANI_NM))
                {
                    // Null or empty unit names are skipped; any other unit name is marked "U"
                    // whether or not cutSpace changed it.
                    udtDetail.TANI_NM = cutSpace(udtDetail.TANI_NM);
                    udtDetail.UPDATE_CD = "U";
                }
                //内訳明細備考の上段または下段チェックＯＮ時
                if ((info.UchiwakeBikoUpper == true || info.UchiwakeBikoLower == true) && !string.IsNullOrEmpty(udtDetail.UCHIWAKE_BIKO))
                {
                    // Remarks go through cutSpaceInString with the upper and lower flags and are
                    // marked "U" only when the result differs from the stored text.
                    var cutSpaceString = cutSpaceInString(udtDetail.UCHIWAKE_BIKO, info.UchiwakeBikoUpper, info.UchiwakeBikoLower);
                    if (udtDetail.UCHIWAKE_BIKO != cutSpaceString)
                    {
                        udtDetail.UPDATE_CD = "U";
                        udtDetail.UCHIWAKE_BIKO = cutSpaceString;
                    }
                }
                // A row already in wsWrite.UchiwakeDetail is not added again; a row whose
                // UPDATE_CD was already "U" on entry is also collected, even if nothing here
                // changed it.
                if (udtDetail.UPDATE_CD == "U" && !wsWrite.UchiwakeDetail.Contains(udtDetail))
                {
                    udt.Add(udtDetail);
                }
            }
            // Collected rows are appended after the existing ones, so the rows from earlier
            // records are kept.
            wsWrite.UchiwakeDetail = wsWrite.UchiwakeDetail.Concat(udt).ToArray();
        }

        /// <summary>
        /// 内訳摘要の不要スペースをカットします。
        /// </summary>
        private void cutSpaceUchiwakeTekiyo(VmCutSpaceInf info, WsWriteMitsumoriPrm wsWrite, DObjUchiwakeRec rec)
        {
            IEnumerable<UdtIOUchiwakeTekiyo> orderdUdt = null;
            string concatString = string.Empty;
            // Runs over every detail row in the record, even when the detail flag is off, because
            // the caller fills rec.UchiwakeDetail either way.
            foreach (var udtDetail in rec.UchiwakeDetail)
            {
                // Only tekiyo rows with the same UCHIWAKE_NO and MOTO_TEI_KBN are taken, in
                // DISP_NO order. Example: "AB" with DISP_NO 1 and "CD" with DISP_NO 2 join to
                // "ABCD" before cutSpace and the split into BYTE_SIZE_32 pieces.
                orderdUdt = rec.UchiwakeTekiyo.Where(
                            A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO
                        &&  A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                        ).OrderBy(A => A.DISP_NO).ToArray();
                // 取得したリストを基に分割対象である摘要を結合文字列にする
                concatString = string.Join(string.Empty
                                        , orderdUdt.Select(A => A.TEKIYO_NM));
                //摘要が空白のみの場合を考慮する。
                concatString = cutSpace(concatString);
                //結合した摘要を指定バイト数で分割
                splitUchiwakeTekiyo(wsWrite, udtDetail, concatString, BYTE_SIZE_32);
            }

        }
        #endregion
        #region 明細の不要スペースカット
        /// <summary>
        /// Returns false only when readMeisaiInfListBukenKey gives null. That list only supplies
        /// the UCHIWAKE_NO values; the rows that are edited are reloaded for each number through
        /// setAllMeisaiData.
        /// </summary>
        private bool cutSpaceMeisai(VmCutSpaceInf info, WsWriteMitsumoriPrm wsWrite)
        {
            IEnumerable<UdtIOMeisaiInf> udtInfs = readMeisaiInfListBukenKey(info.BukenNo);
            if (udtInfs == null)
            {
                return false;
            }
            // Distinct, so the meisai data under each uchiwake number is loaded once.
            var uchiwakeNos = udtInfs.Select(A => A.UCHIWAKE_NO).Distinct().ToArray();

            //明細回りの不要スペースを削除
            wsWrite.MeisaiInf = new List<UdtIOMeisaiInf>();
            wsWrite.MeisaiDetail = new List<UdtIOMeisaiDetail>();
            wsWrite.MeisaiTekiyo = new List<UdtIOMeisaiTekiyo>();
            WsWriteMitsumoriPrm wsWriteMeisai = null;
            foreach (var no in uchiwakeNos)
            {
                // A fresh object for each uchiwake number keeps the rows of each load separate
                // from the accumulated output in wsWrite.
                wsWriteMeisai = new WsWriteMitsumoriPrm();
                setAllMeisaiData(info.BukenNo, no, wsWriteMeisai, info.MeisaiTekiyoFlag);
                // Every loaded MeisaiInf row is passed on, changed or not; only the rows changed
                // below carry UPDATE_CD "U".
                wsWrite.MeisaiInf = wsWrite.MeisaiInf.Concat(wsWriteMeisai.MeisaiInf).ToArray();
                foreach (var udtInf in wsWriteMeisai.MeisaiInf)
                {
                    var rec = new DObjMeisaiRec();
                    rec.MeisaiInf = udtInf;
                    rec.MeisaiDetail = wsWriteMeisai.MeisaiDetail
                        .Where(A => A.MEISAI_NO == rec.MeisaiInf.MEISAI_NO)
                        .OrderBy(A => A.MOTO_TEI_KBN)
                        .ToArray();
                    string saveBuiNM; 
                    //明細部位の実行チェックＯＮ時
                    if (info.MeisaiBui == true)
                    {
                        // A null BUI_NM is left alone. Otherwise it is marked "U", and
                        // USER_LAST_TS is set to the current time, only when cutSpace actually
                        // changed the text.
                        if (rec.MeisaiInf.BUI_NM != null)
                        {
                            saveBuiNM = rec.MeisaiInf.BUI_NM;
                            rec.MeisaiInf.BUI_NM = cutSpace(rec.MeisaiInf.BUI_NM);
                            if (saveBuiNM != rec.MeisaiInf.BUI_NM)
                            {
                                rec.MeisaiInf.UPDATE_CD = "U";
                                rec.MeisaiInf.USER_LAST_TS = DateTime.Now;
                            }
                        }
                    }
                    //明細明細の適用チェックＯＮ時
                    if (info.MeisaiDetailFlag == true)
                    {
                        //明細明細回りの不要スペースカット
                        cutSpaceMeisaiDetail(info, wsWrite, rec);
                    }
                    //明細摘要の適用チェックＯＮ時
                    if (info.MeisaiTekiyoFlag == true)
                    {
                        // Unlike the uchiwake path, tekiyo rows here are filtered by MEISAI_NO
                        // without sorting before they are handed on.
                        rec.MeisaiTekiyo = wsWriteMeisai.MeisaiTekiyo
                            .Where(A => A.MEISAI_NO == rec.MeisaiInf.MEISAI_NO).ToArray();

                        //明細摘要回りの不要スペースカット
                        cutSpaceMeisaiTekiyo(info, wsWrite, rec);
                    }
                }
            }
            //アップデート対象の表示番号を振り直し
            renewMeisaiDispNo(wsWrite);
            return true;
        }
        /// <summary>
        /// 明細明細の不要スペースをカットします。
        /// </summary>
        private void cutSpaceMeisaiDetail(VmCutSpaceInf info, WsWriteMitsumoriPrm wsWrite, DObjMeisaiRec rec)
        {
            // As in the uchiwake version, Shift_JIS byte counts decide whether the two name lines
            // fit on one line.
            var Encoding = System.Text.Encoding.GetEncoding(ENCODING_SHIFT_JIS);
            var udt = new List<UdtIOMeisaiDetail>();
            StringBuilder saveBuilder = null;
            foreach (UdtIOMeisaiDetail udtDetail in rec.MeisaiDetail)
            {
                //明細明細名の上段または下段チェックＯＮ時にカット対象
                if (info.MeisaiNameUpper == true || info.MeisaiNameLower == true)
                {
                    string upperNM = string.Empty;
                    string lowerNM = string.Empty;

                    //改行コードで分割
                    string[] splitNM = splitCrlf(udtDetail.MEISAI_NM);

                    // Exactly one line break gives separate upper and lower lines; for any other
                    // piece count only the first piece is kept, as the lower line.
                    if (splitNM.Length == 2)
                    {
                        upperNM = splitNM[0];
                        lowerNM = splitNM[1];
                    }
                    else
                    {
                        lowerNM = splitNM[0];
                    }
                    //明細明細名の上段チェックＯＮ時
                    if (info.MeisaiNameUpper == true)
                    {
                        upperNM = cutSpace(upperNM);
                    }
                    //明細明細名の下段チェックＯＮ時
                    if (info.MeisaiNameLower == true)
                    {
                        lowerNM = cutSpace(lowerNM);
                    }
                    saveBuilder = new StringBuilder();

                    //明細明細名を１行にまとめる指定時
                    if (info.IsMeisaiNameGather == true)
                    {
                        // Joins the two lines only when their combined Shift_JIS byte count is
                        // within BYTE_SIZE_32; otherwise it keeps the lower line alone if the
                        // upper is empty, or both lines with CRLF.
                        if (Encoding.GetByteCount(upperNM + lowerNM) <= BYTE_SIZE_32)
                        {
                            saveBuilder.Append(upperNM);
                            saveBuilder.Append(lowerNM);
                        }
                        else if (string.IsNullOrEmpty(upperNM))
                        {
                            saveBuilder.Append(lowerNM);
                        }
                        else
                        {
                            saveBuilder.Append(upperNM);
                            saveBuilder.Append(CRLF);
                            saveBuilder.Append(lowerNM);
                        }
                    }
                    else
                    {
                        if (upperNM == null)
                        {
                            saveBuilder.Append(lowerNM);
                        }
                        else
                        {
                            // The line break is restored only when the original name had two
                            // lines.
                            if (splitNM.Length == 2)
                            {
                                saveBuilder.Append(upperNM);
                                saveBuilder.Append(CRLF);
                            }
                            saveBuilder.Append(lowerNM);
                        }
                    }
                    // Marked "U" whenever either name flag is on, even if the text is unchanged.
                    udtDetail.MEISAI_NM = saveBuilder.ToString();
                    udtDetail.UPDATE_CD = "U";
                }
                //明細単位のチェックＯＮ時
                if (info.MeisaiTani == true && udtDetail.TANI_NM != null)
                {
                    // Only null is skipped here, so an empty unit name still goes through cutSpace
                    // and is marked "U".
                    udtDetail.TANI_NM = cutSpace(udtDetail.TANI_NM);
                    udtDetail.UPDATE_CD = "U";
                }

                //明細明細備考の上段または下段チェックＯＮ時
                if ((info.MeisaiBikoUpper == true || info.MeisaiBikoLower == true) && !string.IsNullOrEmpty(udtDetail.MEISAI_BIKO))
                {
                    // Marked "U" only when cutSpaceInString actually changes the remarks.
                    var cutSpaceString = cutSpaceInString(udtDetail.MEISAI_BIKO, info.MeisaiBikoUpper, info.MeisaiBikoLower);
                    if (udtDetail.MEISAI_BIKO != cutSpaceString)
                    {
                        udtDetail.UPDATE_CD = "U";
                        udtDetail.MEISAI_BIKO = cutSpaceString;
                    }
                }
                // Rows already present in wsWrite.MeisaiDetail, including those added for earlier
                // records, are not added twice.
                if (udtDetail.UPDATE_CD == "U" && !wsWrite.MeisaiDetail.Contains(udtDetail))
                {
                    udt.Add(udtDetail);
                }
            }
            // Appends this record's rows after those collected from earlier meisai records and
            // uchiwake numbers.
            wsWrite.MeisaiDetail = wsWrite.MeisaiDetail.Concat(udt).ToArray();
        }
        #endregion
    }
}
