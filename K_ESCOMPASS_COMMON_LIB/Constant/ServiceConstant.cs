/*
 * Nests one enum whose explicit values run 0 to 3, so its default value is New.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// サービスの定数
    /// </summary>
    public static class ServiceConstant
    {
        /// <summary>明細処理区分</summary>
        public enum MeisaiShoriKbn
        {
            New = 0,
            Upd = 1,
            Add = 2,
            AllRead = 3,
        }
    }
}
