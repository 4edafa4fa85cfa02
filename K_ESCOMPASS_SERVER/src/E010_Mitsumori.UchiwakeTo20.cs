/*
 * Converts estimate breakdown names and descriptions, and detail descriptions, to fixed Shift_JIS
 * byte widths, placing the results in the outgoing wsWrite parameter. cnvUchiwakeDataTo20 loads
 * every breakdown for info.BukenNo into a separate parameter and groups its rows by breakdown
 * number. It passes each group to the name converter and the description converter, then renumbers
 * display order once all groups are done. Name text longer than 20 bytes spills into comment rows
 * under a provisional breakdown number, and rows whose name changed are appended to
 * wsWrite.UchiwakeDetail. Every option is a nullable flag on the conversion info, and null counts
 * as off.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
  //****************************************************************************
  /// <summary>
  /// 見積入力のサービスクラスです。
  /// IE010_Mitsumoriインターフェースの実装を行います。
  /// </summary>
  //****************************************************************************
  public partial class E010_Mitsumori : Base.KServiceBase, IE010_Mitsumori
  {
    #region 明細摘要変換処理
    /// <summary>
    /// 明細摘要のスペース抜きを行って結合する
    /// </summary>
    /// <param name="info"></param>
    /// <param name="wsWrite"></param>
    /// <param name="rec"></param>
    private void cutSpaceMeisaiTekiyo(VmCutSpaceInf info, WsWriteMitsumoriPrm wsWrite, DObjMeisaiRec rec)
    {
      var meisaiTekiyos = new UdtIOMeisaiTekiyo[] { };
      var mergeTekiyo = string.Empty;

      // Each detail's description rows are matched on both MEISAI_NO and MOTO_TEI_KBN, ordered by
      // DISP_NO, and joined with no separator. The joined text is stripped of spaces, and
      // splitMeisaiTekiyo re-splits it into BYTE_SIZE_32-byte pieces, writing them into wsWrite.
      foreach (var udtDetail in rec.MeisaiDetail)
      {
        meisaiTekiyos = rec.MeisaiTekiyo.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO).ToArray();
        mergeTekiyo = string.Join(String.Empty, meisaiTekiyos.Select(A => A.TEKIYO_NM).ToArray());

        mergeTekiyo = cutSpace(mergeTekiyo);
        splitMeisaiTekiyo(wsWrite, udtDetail, mergeTekiyo, BYTE_SIZE_32);
      }
    }
    /// <summary>
    /// 文字列内含有スペース削除処理
    /// </summary>
    /// <param name="str">文字列</param>
    /// <param name="isUpper">偶数行を取り除く</param>
    /// <param name="isLower">奇数行を取り除く</param>
    /// <returns>スペース削除文字列</returns>
    private string cutSpaceInString(string str, bool? isUpper, bool? isLower)
    {
      var result = str;
      // Null or empty input is returned unchanged.
      if (!string.IsNullOrEmpty(str))
      {
        var targetArrays = splitCrlf(str);
        string targetStrLine = null;
        System.Text.StringBuilder buff = new StringBuilder();
        // A single line is governed only by isLower; isUpper has no effect on it.
        if (targetArrays.Count() == 1)
        {
          targetStrLine = targetArrays[0];
          if (isLower != null && (bool)isLower)
          {
            targetStrLine = cutSpace(targetArrays[0]);
          }

          buff.AppendLine(targetStrLine);
        }
        else
        {
          for (var i = 0; i < targetArrays.Count(); i++)
          {
            targetStrLine = targetArrays[i];

            // Even indexes (first, third, ...) use isUpper and odd indexes use isLower; a null
            // flag counts as false.
            if (i % 2 == 0)
            {
              if (isUpper != null && (bool)isUpper)
              {
                targetStrLine = cutSpace(targetStrLine);
              }
            }
            else
            {
              if (isLower != null && (bool)isLower)
              {
                targetStrLine = cutSpace(targetStrLine);
              }
            }

            buff.AppendLine(targetStrLine);
          }
        }
        result = buff.ToString();
        // AppendLine leaves a terminator after the last line, and dropping the last two characters
        // removes it when the newline is CRLF: "ab" becomes "ab\r\n" and then "ab".
        if (result.Length > 2)
        {
          result = result.Remove(result.Length - 2);
        }
      }
      return result;
    }
    #endregion

    #region 科目内訳のデータ内訳名を20桁に変換
    /// <summary>
    /// 内訳データの20桁変換
    /// </summary>
    /// <param name="info">20桁変換情報</param>
    /// <param name="wsWrite">見積入力DB登録サービスIFパラメータ</param>
    /// <returns>変換結果</returns>
    private bool cnvUchiwakeDataTo20(VmConvertTo20Inf info, WsWriteMitsumoriPrm wsWrite)
    {
      // Loaded rows go into this separate parameter, keeping the source data apart from the output
      // lists built in wsWrite.
      var dbPrm = new WsWriteMitsumoriPrm();

      //物件Noに一致する内訳データを取得
      if (setAllUchiwakeData(info.BukenNo, dbPrm, info.UchiwakeTekiyoFlag) == false)
      {
        // On a failed load, wsWrite has not been touched yet.
        return false;
      }

      //取得した内訳管理をパラメータに格納
      wsWrite.UchiwakeInf = dbPrm.UchiwakeInf.ToArray();
      // Output detail and description lists start empty, and the converters below fill them.
      wsWrite.UchiwakeDetail = new List<UdtIOUchiwakeDetail>();
      wsWrite.UchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();

      //内訳管理毎に内訳明細配列・内訳摘要配列を取得してDataObject化して転送
      DObjUchiwakeRec rec = null;
      foreach (var udtInf in dbPrm.UchiwakeInf)
      {
        rec = new DObjUchiwakeRec();

        rec.UchiwakeInf = udtInf;

        // The lambda reads rec, but ToList runs it at once, so it sees this iteration's record.
        rec.UchiwakeDetail = dbPrm.UchiwakeDetail
                                  .Where(A => A.UCHIWAKE_NO == rec.UchiwakeInf.UCHIWAKE_NO)
                                  .OrderBy(A => A.MOTO_TEI_KBN)
                                  .ToList();

        // With both flags off or null, the loop builds records but adds nothing to the output
        // lists.
        if (info.UchiwakeNameFlag != null && (bool)info.UchiwakeNameFlag)
        {
          //20桁変換：内訳名称
          makeUchiwakeMeishoTo20(info, wsWrite, rec);
        }

        if (info.UchiwakeTekiyoFlag != null && (bool)info.UchiwakeTekiyoFlag)
        {
          //20桁変換：内訳摘要
          rec.UchiwakeTekiyo = dbPrm.UchiwakeTekiyo
                                     .Where(A => A.UCHIWAKE_NO == rec.UchiwakeInf.UCHIWAKE_NO)
                                     .OrderBy(A => A.MOTO_TEI_KBN)
                                     .ThenBy(A => A.DISP_NO)
                                     .ToList();
          // Descriptions are gathered only when this option is on; makeUchiwakeTekiyo20 then
          // splits them further by MOTO_TEI_KBN.
          makeUchiwakeTekiyo20(info, wsWrite, rec);
        }
      }

      //表示順を振り直す
      renewUchiwakeDispNo(wsWrite);

      return true;
    }

    /// <summary>
    /// 20桁変換
    /// 内訳名称を20バイトごとに整形し、超過分はコメント行に反映させる
    /// </summary>
    /// <param name="info">変換情報</param>
    /// <param name="wsWrite">サーバ処理引数</param>
    /// <param name="rec">内訳DObject</param>
    private void makeUchiwakeMeishoTo20(VmConvertTo20Inf info, WsWriteMitsumoriPrm wsWrite, DObjUchiwakeRec rec)
    {
      // This is the provisional number for the comment breakdown that takes overflow text: one
      // more than the largest UCHIWAKE_NO (or KARI_UCHIWAKE_NO where that is null) in wsWrite. It
      // is computed once per call, so all overflow for this record shares it; numbers 3, 7 and 9
      // give 10. If every entry has both null, Max returns null and so does kariNo.
      long? kariNo = 1;                  //仮内訳番号
      if (wsWrite.UchiwakeInf.Count() > 0)
      {
        kariNo = wsWrite.UchiwakeInf.Select(A => A.UCHIWAKE_NO ?? A.KARI_UCHIWAKE_NO).Max() + 1;
      }

      // Widths are counted in Shift_JIS bytes, where full-width characters take two bytes, so 20
      // bytes hold ten kanji.
      System.Text.Encoding encoding = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
      var srcTxt = "";                         //元文字
      var splitText = new string[] { };        //分割文字列
      var serviceTxt = string.Empty;           //サービス文字
      var remarkTxt = string.Empty;            //備考文字
      var iTxtByte = 0;                        //(内訳名称)内訳摘要取得位置
      var rTxtByte = 0;                        //(内訳名称)備考内訳名称取得位置
      var convOverTxt = string.Empty;          //20桁変換時超過文字
      var overTxt = string.Empty;              //超過文字
      UdtIOUchiwakeDetail updDetail;           //更新明細情報

      //更新対象リスト
      var wsConDetailLst = new List<UdtIOUchiwakeDetail>();

      foreach (var udtDetail in rec.UchiwakeDetail)
      {
        //バックアップ
        srcTxt = udtDetail.UCHIWAKE_NM;
        // Overflow is cleared for each detail so that text from the previous detail is never
        // written again.
        convOverTxt = string.Empty;

        //内訳部と備考部取得
        splitText = cnvUchiwakeMeishoTo20(info, udtDetail);
        serviceTxt = splitText[0];   //内訳部結果
        remarkTxt = splitText[1];    //備考部結果

        //内訳部と備考部を連結した文字列を作る
        if (encoding.GetByteCount(serviceTxt + remarkTxt) <= BYTE_SIZE_20)  //納まる場合は単純結合
        {
          // A combined text within BYTE_SIZE_20 bytes becomes one line with no CRLF.
          udtDetail.UCHIWAKE_NM = serviceTxt + remarkTxt;
        }
        else  //納まらない場合
        {
          // Longer text is laid out as the first BYTE_SIZE_20 bytes, then up to BYTE_SIZE_20 more
          // starting at the byte after them, joined by CRLF. For 50 single-byte characters, line
          // one holds bytes 1-20 and line two bytes 21-40, while bytes 41-50 remain as
          // convOverTxt.
          overTxt = serviceTxt + remarkTxt;
          serviceTxt = cutLeftB(overTxt, BYTE_SIZE_20);  //内訳部は20バイトできり

          //20バイト超過時の超過分をまず１つ目
          iTxtByte = encoding.GetByteCount(serviceTxt);
          //CRLFを挟んで備考部を取得
          remarkTxt = cutMidB(overTxt, iTxtByte + 1, BYTE_SIZE_20);

          rTxtByte = encoding.GetByteCount(remarkTxt);

          udtDetail.UCHIWAKE_NM = serviceTxt + CRLF + remarkTxt;
          //2つ目以降
          convOverTxt = cutMidB(overTxt, iTxtByte + rTxtByte + 1, encoding.GetByteCount(overTxt) - iTxtByte - rTxtByte);
        }

        //元文字と内容が違う
        if (srcTxt != udtDetail.UCHIWAKE_NM)
        {
          //更新フラグを立てて更新対象リストに追加
          udtDetail.UPDATE_CD = "U";
          // Only rows whose name actually changed are flagged "U" and queued, so unchanged rows
          // never reach wsWrite.
          wsConDetailLst.Add(udtDetail);
        }

        //20バイト超過時
        if (string.IsNullOrEmpty(convOverTxt) == false)
        {
          //仮内訳NOと元定区分が一致する明細
          var lstainfo = wsWrite.UchiwakeDetail.Where(A => A.KARI_UCHIWAKE_NO == kariNo && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).DefaultIfEmpty().First();

          //存在しない場合は新規に
          if (lstainfo == null)
          {
            //内訳詳細が渡されたパラメータに登録されていない場合
            newUchiwakeComment(wsWrite, rec, kariNo);

            //追加したレコードを取得
            lstainfo = wsWrite.UchiwakeDetail.Where(A => A.KARI_UCHIWAKE_NO == kariNo && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).First();
          }

          //20バイト以下の場合そのまま
          if (encoding.GetByteCount(convOverTxt) <= BYTE_SIZE_20)
          {
            // The comment row is found by kariNo and this detail's MOTO_TEI_KBN; when missing,
            // newUchiwakeComment creates it and First fetches it again, throwing if none was
            // added. Its name is overwritten, so a later detail with the same MOTO_TEI_KBN
            // replaces an earlier one's text.
            lstainfo.UCHIWAKE_NM = convOverTxt;
          }
          else
          {
            // Overflow above 20 bytes is laid out the same way in two lines, and bytes past the
            // second line are not carried further.
            serviceTxt = cutLeftB(convOverTxt, BYTE_SIZE_20);  //内訳部は20バイトできり

            //20バイト超過時の超過分をまず１つ目
            iTxtByte = encoding.GetByteCount(serviceTxt);
            //CRLFを挟んで備考部を取得
            remarkTxt = cutMidB(convOverTxt, iTxtByte + 1, BYTE_SIZE_20);

            //CRLFで連結
            lstainfo.UCHIWAKE_NM = serviceTxt + CRLF + remarkTxt;
          }
        }
      }

      //更新行を既存配列に連結
      wsWrite.UchiwakeDetail = wsWrite.UchiwakeDetail.Concat(wsConDetailLst).ToArray();
    }

    /// <summary>
    /// 20桁変換整形処理
    /// </summary>
    /// <param name="info">20桁変換情報</param>
    /// <param name="udtDetail">変換対象明細情報</param>
    /// <returns>内訳部と備考部をセットした配列</returns>
    private string[] cnvUchiwakeMeishoTo20(VmConvertTo20Inf info, UdtIOUchiwakeDetail udtDetail)
    {
      System.Text.Encoding encoding = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
      string serviceTxt = string.Empty;
      string remarkTxt = string.Empty;
      var targetStrs = new string[] { string.Empty, string.Empty };
      //改行で分割
      if (udtDetail.UCHIWAKE_NM != null)
      {
        // Exactly two CRLF-separated parts fill the service and remark parts. One part, or three
        // or more, puts the first part in remark and leaves service empty, so later lines are
        // ignored. A null name leaves both parts empty.
        targetStrs = udtDetail.UCHIWAKE_NM.Split(new string[] { CRLF }, System.StringSplitOptions.None);
        if (targetStrs.Count() == 2)
        {
          serviceTxt = targetStrs[0];
          remarkTxt = targetStrs[1];
        }
        else
        {
          remarkTxt = targetStrs[0];
        }
      }


      int serviceByte;

      int remarkByte;

      //(20桁変換)スペース抜き
      if (info.IsUchiwakeNameCutSpace != null && (bool)info.IsUchiwakeNameCutSpace)
      {
        // The four options run in order, each seeing the previous one's output.
        serviceTxt = cutSpace(serviceTxt);
        remarkTxt = cutSpace(remarkTxt);
      }

      //(20桁変換)内部スペース抜き
      if (info.IsUchiwakeNameCutInner != null && (bool)info.IsUchiwakeNameCutInner)
      {
        // Inner stripping applies only when the stripped total fits BYTE_SIZE_40. With a limit of
        // 40, 24 + 20 bytes with four spaces strips to 40 and is applied, while 26 + 20 strips to
        // 42 and the text is left as is.
        serviceByte = encoding.GetByteCount(cutSpace(serviceTxt));
        remarkByte = encoding.GetByteCount(cutSpace(remarkTxt));
        if (serviceByte + remarkByte <= BYTE_SIZE_40)
        {
          serviceTxt = cutSpace(serviceTxt);
          remarkTxt = cutSpace(remarkTxt);
        }
      }

      //(20桁変換)40桁超過時内部スペース抜き
      if (info.IsUchiwakeNameCutOver != null && (bool)info.IsUchiwakeNameCutOver)
      {
        // Unlike the option above, this strips only when the current total exceeds BYTE_SIZE_40,
        // measured after any earlier stripping.
        serviceByte = encoding.GetByteCount(serviceTxt);
        remarkByte = encoding.GetByteCount(remarkTxt);
        if (serviceByte + remarkByte > BYTE_SIZE_40)
        {
          serviceTxt = cutSpace(serviceTxt);
          remarkTxt = cutSpace(remarkTxt);
        }
      }

      //(20桁変換)内訳部備考部20バイトごとに分割
      if (info.IsUchiwakeNameEachOther != null && (bool)info.IsUchiwakeNameEachOther)
      {
        // Each part is cut on its own to BYTE_SIZE_20 bytes, and the excess is discarded here
        // rather than moved to overflow.
        if (encoding.GetByteCount(serviceTxt) >= (BYTE_SIZE_20 + 1))
        {
          serviceTxt = cutLeftB(serviceTxt, BYTE_SIZE_20);
        }

        if (encoding.GetByteCount(remarkTxt) >= (BYTE_SIZE_20 + 1))
        {
          remarkTxt = cutLeftB(remarkTxt, BYTE_SIZE_20);
        }
      }

      return new string[] { serviceTxt, remarkTxt };
    }

    /// <summary>
    /// 20桁変換：内訳摘要
    /// </summary>
    /// <param name="info">20桁変換情報</param>
    /// <param name="wsWrite">見積入力DB登録サービスパラメータ</param>
    /// <param name="rec">内訳DObject</param>
    private void makeUchiwakeTekiyo20(VmConvertTo20Inf info, WsWriteMitsumoriPrm wsWrite, DObjUchiwakeRec rec)
    {
      System.Text.Encoding encoding = Encoding.GetEncoding(ENCODING_SHIFT_JIS);
      IEnumerable<UdtIOUchiwakeTekiyo> sortTekiyos = null;
      var allTekiyo = string.Empty;
      var cnvTekiyo = string.Empty;

      // Descriptions for each detail are matched on UCHIWAKE_NO and MOTO_TEI_KBN, ordered by
      // DISP_NO, and joined with no separator.
      foreach (var udtDetail in rec.UchiwakeDetail)
      {
        //内訳Noと元定区分が一致する摘要を表示順で並び替え
        sortTekiyos = rec.UchiwakeTekiyo.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO
                                                       && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN)
                                        .OrderBy(A => A.DISP_NO)
                                        .ToList();
        allTekiyo = string.Join(String.Empty, sortTekiyos.Select(A => A.TEKIYO_NM).ToArray());

        cnvTekiyo = allTekiyo;

        //スペース抜き（20バイトに納まる場合）
        if (info.IsUchiwakeTekiyoCutGather != null && (bool)info.IsUchiwakeTekiyoCutGather)
        {
          // Gather strips spaces only if the stripped text then fits BYTE_SIZE_20 bytes; otherwise
          // the spaces are kept.
          if (encoding.GetByteCount(cutSpace(allTekiyo)) <= BYTE_SIZE_20)
          {
            cnvTekiyo = cutSpace(allTekiyo);
          }
        }

        //スペース抜き
        if (info.IsUchiwakeTekiyoCutSpace != null && (bool)info.IsUchiwakeTekiyoCutSpace)
        {
          // This strips the joined text unconditionally, so when it is on, the gather check has no
          // effect on the result.
          cnvTekiyo = cutSpace(allTekiyo);
        }

        // splitUchiwakeTekiyo receives the converted text and the BYTE_SIZE_20 width and writes
        // into wsWrite.
        splitUchiwakeTekiyo(wsWrite, udtDetail, cnvTekiyo, BYTE_SIZE_20);
      }
    }
    #endregion
  }
}
