using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.Utility
{
    /// <summary>
    /// データ取込（D000）の共通処理: names, remarks and line kinds of the imported lines.
    /// Lengths are Shift-JIS bytes, as the client's files count them.
    /// </summary>
    public static class FileImportUtility
    {
        /// <summary>摘要開始行区分: 摘要なし（1行で収まる）</summary>
        private const int TEKIYO_KAISHI_KBN_NASHI = 0;

        /// <summary>摘要開始行区分: 行設定あり（摘要が1行目から始まる）</summary>
        private const int TEKIYO_KAISHI_KBN_ARI = 1;

        /// <summary>摘要開始行区分: 事業情報摘要（事業上段）</summary>
        private const int TEKIYO_KAISHI_KBN_JIGYO = 2;

        private const string STR_CRLF = "\r\n";

        /// <summary>
        /// 名称・備考: the upper text (cut to maxBytes) and the lower text (wrapped at maxBytes) as at
        /// most two lines joined by CR+LF; null when both are empty
        /// </summary>
        public static string GetMeishoOrBiko(string upper, string lower, int maxBytes)
        {
            List<string> lines = new List<string>();
            if (!string.IsNullOrEmpty(upper))
            {
                lines.Add(cutB(upper.Replace(STR_CRLF, string.Empty), maxBytes));
            }
            if (!string.IsNullOrEmpty(lower))
            {
                lines.AddRange(SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(lower.Replace(STR_CRLF, string.Empty), maxBytes));
            }
            return lines.Count == 0 ? null : string.Join(STR_CRLF, lines.Take(2));
        }

        /// <summary>
        /// 部位名称: the text without surrounding blanks; null when empty
        /// </summary>
        public static string GetBuiMeisho(string text)
        {
            string bui = text?.Trim();
            return string.IsNullOrEmpty(bui) ? null : bui;
        }

        /// <summary>
        /// 小数桁数: the number of decimal places the value shows (trailing zeros not counted);
        /// null for no value. isTanka tells a unit price from a quantity, which count alike.
        /// </summary>
        public static int? GetShosuKetaCount(decimal? value, bool isTanka)
        {
            if (value == null)
            {
                return null;
            }
            string text = value.Value.ToString(CultureInfo.InvariantCulture);
            int point = text.IndexOf('.');
            return point < 0 ? 0 : text.TrimEnd('0').Length - point - 1;
        }

        /// <summary>
        /// 摘要開始行区分: 1 (行設定あり) when the upper text is there, or the lower text needs more than
        /// one 32-byte line (a line break or too long); 0 otherwise. removeCrLf: CR+LF pairs are not
        /// breaks (the file's lines are joined, as the CINET V1 import reads them).
        /// </summary>
        public static int? JudgeTekiyoKaishiGyoKbn(string upper, string lower, bool removeCrLf)
        {
            if (!string.IsNullOrEmpty(upper))
            {
                return TEKIYO_KAISHI_KBN_ARI;
            }
            string text = removeCrLf ? lower?.Replace(STR_CRLF, string.Empty) : lower;
            if (string.IsNullOrEmpty(text))
            {
                return TEKIYO_KAISHI_KBN_NASHI;
            }
            return text.IndexOfAny(STR_CRLF.ToCharArray()) >= 0 || SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(text, 32) == -1
                ? TEKIYO_KAISHI_KBN_ARI : TEKIYO_KAISHI_KBN_NASHI;
        }

        /// <summary>
        /// 事業上段: the line(s) numbered meisaiNo start their text with the 事業情報摘要
        /// </summary>
        public static void SetJigyoJodan(IList<UdtDataTorikomiMeisaiDetail> details, long? meisaiNo)
        {
            foreach (UdtDataTorikomiMeisaiDetail detail in details.Where(d => d.MEISAI_NO == meisaiNo))
            {
                detail.TEKIYO_KAISHI_KBN = TEKIYO_KAISHI_KBN_JIGYO;
            }
        }

        /// <summary>
        /// 計算式: true when the text is a calculation (holds an operator), not a plain number
        /// </summary>
        public static bool IsExpression(string text)
        {
            if (string.IsNullOrWhiteSpace(text) || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out _))
            {
                return false;
            }
            return text.IndexOfAny("+-*/()×÷＋－＊／（）".ToCharArray()) >= 0;
        }

        private static string cutB(string text, int maxBytes)
        {
            return SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(text, maxBytes)[0];
        }
    }
}
