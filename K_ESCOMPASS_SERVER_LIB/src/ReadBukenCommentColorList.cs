using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 物件コメント色リスト一覧取得
    /// </summary>
    public static class ReadBukenCommentColorList
    {
        /// <summary>
        /// 物件№（INT）
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 物件コメント_1（BIT）
        /// </summary>
        public const string PRM_COMMENT_FLG_BIT = "COMMENT_FLG";

        /// <summary>
        /// 物件コメント_2（BIT）
        /// </summary>
        public const string PRM_COMMENT_2_FLG_BIT = "COMMENT_2_FLG";

        /// <summary>
        /// 色コード情報リスト（UDT：色コード情報リスト型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtCommentColor);
    }
}
