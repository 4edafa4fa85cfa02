// Stand-in for SYMETEC_COMMON_LIB (the maker's common library, not to be had here):
// byte-length checks and splits of text (Shift-JIS bytes, as the client's files count them).
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text;

namespace SYMETEC_COMMON_LIB.Utility
{
    public static class CommonUtility
    {
        private static readonly Encoding shiftJis = Encoding.GetEncoding("shift_jis");

        /// <summary>
        /// Splits the text into pieces of at most maxBytes bytes each (a character is never cut);
        /// null or empty text gives one empty piece
        /// </summary>
        public static IList<string> SplitString(string text, int maxBytes)
        {
            List<string> pieces = new List<string>();
            StringBuilder piece = new StringBuilder();
            int bytes = 0;
            foreach (char c in text ?? string.Empty)
            {
                int size = shiftJis.GetByteCount(new[] { c });
                if (bytes + size > maxBytes && piece.Length > 0)
                {
                    pieces.Add(piece.ToString());
                    piece.Clear();
                    bytes = 0;
                }
                piece.Append(c);
                bytes += size;
            }
            pieces.Add(piece.ToString());
            return pieces;
        }

        /// <summary>
        /// The text's byte length, or -1 when it exceeds maxBytes
        /// </summary>
        public static int CheckStrLenB(string text, int maxBytes)
        {
            int bytes = shiftJis.GetByteCount(text ?? string.Empty);
            return bytes > maxBytes ? -1 : bytes;
        }

        /// <summary>
        /// The name of the property the expression reads, e.g. () => x.NAME gives "NAME"
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> expr)
        {
            Expression body = expr.Body is UnaryExpression unary ? unary.Operand : expr.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
