/*
 * Converts the estimate detail lines stored under info.BukenNo into a layout of two lines, each
 * BYTE_SIZE_20 wide, collecting the results in a shared WsWriteMitsumoriPrm. cnvMeisaiDataTo20
 * loads each UCHIWAKE_NO group. For each header it hands the header's detail rows to
 * makeMeisaiMeishoTo20 and makeMeisaiTekiyo20, as the flags in VmConvertTo20Inf request. The name
 * rules live in cnvMeisaiMeishoTo20. All widths are counted in Shift_JIS bytes, so a double-byte
 * character counts twice. Changed rows and new overflow rows build up in wsWrite, and display
 * numbers are renewed once at the end.
 */
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Web.Hosting;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 概算・見積登録サービス
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        #region WCFメソッド
        #region [ E010_001 ]
        #region セクション詳細

        /// <summary>
        /// Returns false only when the detail read yields null; otherwise it fills wsWrite and
        /// returns true.
        /// </summary>
        private bool cnvMeisaiDataTo20(VmConvertTo20Inf info, WsWriteMitsumoriPrm wsWrite)
        {
            IEnumerable<UdtIOMeisaiInf> lstMeisai = readMeisaiInfListBukenKey(info.BukenNo);
            if (lstMeisai == null)
            {
                return false;
            }
            // Each distinct UCHIWAKE_NO, null included, is loaded and converted as its own group.
            IEnumerable<long?> arrUchiNo = lstMeisai.Select(A => A.UCHIWAKE_NO).Distinct().ToArray();
            wsWrite.MeisaiInf = new List<UdtIOMeisaiInf>();
            wsWrite.MeisaiDetail = new List<UdtIOMeisaiDetail>();
            wsWrite.MeisaiTekiyo = new List<UdtIOMeisaiTekiyo>();
            WsWriteMitsumoriPrm wsImport = null;

            foreach (long? uchiNo in arrUchiNo)
            {
                // A fresh wsImport per group keeps one group's rows out of the next group's
                // filters.
                wsImport = new WsWriteMitsumoriPrm();
                setAllMeisaiData(info.BukenNo, uchiNo, wsImport, info.MeisaiTekiyoFlag);
                // The group's headers are appended before conversion, so the next-number
                // calculation in makeMeisaiMeishoTo20 already counts them.
                wsWrite.MeisaiInf = wsWrite.MeisaiInf.Concat(wsImport.MeisaiInf).ToArray();

                DObjMeisaiRec rec;
                foreach (UdtIOMeisaiInf udtKihon in wsImport.MeisaiInf)
                {
                    rec = new DObjMeisaiRec();
                    rec.MeisaiInf = udtKihon;
                    // Only this header's rows, ordered by MOTO_TEI_KBN; the name and summary steps
                    // both work on these same row objects.
                    rec.MeisaiDetail = wsImport.MeisaiDetail.Where(A => A.MEISAI_NO == rec.MeisaiInf.MEISAI_NO).OrderBy(A => A.MOTO_TEI_KBN).ToArray();
                    // 名称制御フラグ
                    if (info.MeisaiNameFlag == true)
                    {
                        makeMeisaiMeishoTo20(info, wsWrite, rec);
                    }
                    // 摘要制御フラグ
                    if (info.MeisaiTekiyoFlag == true)
                    {
                        // rec.MeisaiTekiyo is filled only here, which is the one path that calls
                        // makeMeisaiTekiyo20.
                        rec.MeisaiTekiyo = wsImport.MeisaiTekiyo.Where(A => A.MEISAI_NO == rec.MeisaiInf.MEISAI_NO).OrderBy(A => A.MOTO_TEI_KBN).ThenBy(A => A.DISP_NO).ToArray();
                        makeMeisaiTekiyo20(info, wsWrite, rec);
                    }
                }
            }
            renewMeisaiDispNo(wsWrite);
            return true;
        }

        /// <summary>
        /// Rewrites each row name of rec to fit two lines, adds changed rows to wsWrite, and sends
        /// any text beyond two lines to an extra row numbered past every known header.
        /// </summary>
        private void makeMeisaiMeishoTo20(VmConvertTo20Inf info, WsWriteMitsumoriPrm wsWrite, DObjMeisaiRec rec)
        {
            long? uchiNo = 1;
            if (wsWrite.MeisaiInf.Count() > 0)
            {
                // Uses MEISAI_NO, or KARI_MEISAI_NO when that is null, e.g. numbers 3, 5 and a
                // provisional 7 give 8; this number is fixed for the whole call.
                uchiNo = wsWrite.MeisaiInf.Select(A => A.MEISAI_NO == null ? A.KARI_MEISAI_NO : A.MEISAI_NO).Max() + 1;
            }
            Encoding enc = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
            string meishoBefore = null;
            string[] arrMeisho;
            string meisho1 = string.Empty;
            string meisho2 = string.Empty;
            int byteSize1 = 0;
            int byteSize2 = 0;
            string targetMeisho = string.Empty;
            string newMeisho = string.Empty;
            List<UdtIOMeisaiDetail> lstUpd = new List<UdtIOMeisaiDetail>();
            UdtIOMeisaiDetail udtWriteMeisai;
            foreach (UdtIOMeisaiDetail udtDetail in rec.MeisaiDetail)
            {
                newMeisho = string.Empty;
                meishoBefore = udtDetail.MEISAI_NM;
                arrMeisho = cnvMeisaiMeishoTo20(info, rec.MeisaiInf, udtDetail);
                meisho1 = arrMeisho[0];
                meisho2 = arrMeisho[1];
                // Every row is stamped, but only rows whose name really changed are collected in
                // lstUpd.
                udtDetail.UPDATE_CD = "U";
                udtDetail.USER_LAST_TS = DateTime.Now;
                if (enc.GetByteCount(meisho1 + meisho2) <= BYTE_SIZE_20)
                {
                    udtDetail.MEISAI_NM = meisho1 + meisho2;
                }
                else
                {
                    // Example: a 50-byte name whose first two pieces measure 20 and 20 bytes keeps
                    // those pieces and leaves the remainder from byte 41 for 10 bytes.
                    targetMeisho = meisho1 + meisho2;
                    meisho1 = cutLeftB(targetMeisho, BYTE_SIZE_20);
                    byteSize1 = enc.GetByteCount(meisho1);
                    meisho2 = cutMidB(targetMeisho, byteSize1 + 1, BYTE_SIZE_20);
                    byteSize2 = enc.GetByteCount(meisho2);
                    udtDetail.MEISAI_NM = meisho1 + CRLF + meisho2;
                    newMeisho = cutMidB(targetMeisho, byteSize1 + byteSize2 + 1, enc.GetByteCount(targetMeisho) - byteSize1 - byteSize2);
                }
                // 明細更新有無のフラグをセット
                if (meishoBefore != udtDetail.MEISAI_NM)
                {
                    udtDetail.UPDATE_CD = "U";
                    lstUpd.Add(udtDetail);
                }
                // newMeisho is non-empty only when the name needed more than two pieces.
                if (!string.IsNullOrEmpty(newMeisho))
                {
                    // Rows of rec that share a MOTO_TEI_KBN reuse the same overflow row.
                    udtWriteMeisai = wsWrite.MeisaiDetail.Where(A => A.KARI_MEISAI_NO == uchiNo && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).DefaultIfEmpty(null).First();
                    if (udtWriteMeisai == null)
                    {
                        newMeisaiComment(wsWrite, rec, uchiNo);
                        // First has no default here, so this relies on newMeisaiComment having
                        // added a matching row and throws otherwise.
                        udtWriteMeisai = wsWrite.MeisaiDetail.Where(A => A.KARI_MEISAI_NO == uchiNo && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).First();
                    }

                    if (enc.GetByteCount(newMeisho) <= BYTE_SIZE_20)
                    {
                        udtWriteMeisai.MEISAI_NM = newMeisho;
                    }
                    else
                    {
                        // The overflow row keeps at most two pieces of the remainder.
                        meisho1 = cutLeftB(newMeisho, BYTE_SIZE_20);
                        byteSize1 = enc.GetByteCount(meisho1);
                        meisho2 = cutMidB(newMeisho, byteSize1 + 1, BYTE_SIZE_20);
                        udtWriteMeisai.MEISAI_NM = meisho1 + CRLF + meisho2;
                    }
                }
            }
            // Updated rows are appended only after the loop, so the lookups above search only the
            // rows that were already in wsWrite.
            wsWrite.MeisaiDetail = wsWrite.MeisaiDetail.Concat(lstUpd).ToArray();
        }

        private string[] cnvMeisaiMeishoTo20(VmConvertTo20Inf info, UdtIOMeisaiInf udtKihon, UdtIOMeisaiDetail udtDetail)
        {
            Encoding enc = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
            string meisho1 = string.Empty;
            string meisho2 = string.Empty;
            string[] meisho = splitCrlf(udtDetail.MEISAI_NM);
            if (meisho.Count() == 2)
            {
                meisho1 = meisho[0];
                meisho2 = meisho[1];
            }
            else
            {
                meisho2 = meisho[0];
            }
            int meisho1Size;
            int meisho2Size;
            int size1;
            int size2;

            // 名称移動の場合
            if (info.IsMaisaiNameMove == true && udtDetail.MOTO_TEI_KBN >= 0 && udtDetail.MOTO_TEI_KBN <= 9)
            {
                udtKihon.UPDATE_CD = "U";
                if (udtDetail.MOTO_TEI_KBN == 0)
                {
                    udtKihon.BUI_NM = meisho1;
                }
                meisho1 = string.Empty;
            }
            // 一行詰め込みの場合
            if (info.IsMeisaiNameCutSpace == true)
            {
                // Always removes spaces from both lines.
                meisho1 = cutSpace(meisho1);
                meisho2 = cutSpace(meisho2);
            }
            // 一行収まりの場合
            if (info.IsMeisaiNameCutInner == true)
            {
                // Removes spaces only if the stripped lines together fit BYTE_SIZE_40.
                meisho1Size = enc.GetByteCount(cutSpace(meisho1));
                meisho2Size = enc.GetByteCount(cutSpace(meisho2));
                if (meisho1Size + meisho2Size <= BYTE_SIZE_40)
                {
                    meisho1 = cutSpace(meisho1);
                    meisho2 = cutSpace(meisho2);
                }
            }
            // 一行超え収まりの場合
            if (info.IsMeisaiNameCutOver == true)
            {
                // Removes spaces only if the lines as they stand exceed BYTE_SIZE_40.
                size1 = enc.GetByteCount(meisho1);
                size2 = enc.GetByteCount(meisho2);
                if (size1 + size2 > BYTE_SIZE_40)
                {
                    meisho1 = cutSpace(meisho1);
                    meisho2 = cutSpace(meisho2);
                }
            }
            // お互い収まりの場合
            if (info.IsMeisaiNameEachOther == true)
            {
                // Cuts each line on its own to BYTE_SIZE_20 bytes.
                if (enc.GetByteCount(meisho1) >= BYTE_SIZE_20 + 1)
                {
                    meisho1 = cutLeftB(meisho1, BYTE_SIZE_20);
                }
                if (enc.GetByteCount(meisho2) >= BYTE_SIZE_20 + 1)
                {
                    meisho2 = cutLeftB(meisho2, BYTE_SIZE_20);
                }
            }

            return new string[] { meisho1, meisho2 };
        }

        /// <summary>
        /// Joins each row's summary pieces and lets splitMeisaiTekiyo rebuild them into
        /// BYTE_SIZE_20-wide pieces.
        /// </summary>
        private void makeMeisaiTekiyo20(VmConvertTo20Inf info, WsWriteMitsumoriPrm wsWrite, DObjMeisaiRec rec)
        {
            Encoding enc = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
            IEnumerable<UdtIOMeisaiTekiyo> arrTekiyo = null;
            string tekiyo = string.Empty;
            string newTekiyo = string.Empty;
            foreach (UdtIOMeisaiDetail udtDetail in rec.MeisaiDetail)
            {
                // Pieces are matched on both MEISAI_NO and MOTO_TEI_KBN and joined in DISP_NO
                // order.
                arrTekiyo = rec.MeisaiTekiyo.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO).ToArray();
                tekiyo = string.Join(string.Empty, arrTekiyo.Select(A => A.TEKIYO_NM));
                newTekiyo = tekiyo;

                // まとめて一行の場合
                if (info.IsMeisaiTekiyoCutGather == true && enc.GetByteCount(cutSpace(tekiyo)) <= BYTE_SIZE_20)
                {
                    // Gathering strips spaces only when the result then fits on one line.
                    newTekiyo = cutSpace(tekiyo);
                }
                // 一行詰込の場合
                if (info.IsMeisaiTekiyoCutSpace == true)
                {
                    // Runs after the gather rule and always strips spaces, so with both flags set
                    // the text is stripped even when it is too long.
                    newTekiyo = cutSpace(tekiyo);
                }
                // 再構成
                splitMeisaiTekiyo(wsWrite, udtDetail, newTekiyo, BYTE_SIZE_20);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
