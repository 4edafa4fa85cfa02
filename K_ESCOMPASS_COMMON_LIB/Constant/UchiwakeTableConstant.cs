/*
 * Names delete-flag value 0, the not-deleted state of a breakdown row.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 内訳テーブルの定数
    /// </summary>
    public static class UchiwakeTableConstant
    {
        /// <summary>削除フラグ</summary>
        public enum DELETE_FLAG
        {
            UN_DELETE = 0,
        }
    }
}
