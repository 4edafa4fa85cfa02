/*
 * Nests one enum with explicit values 0 and 3; casting 1 or 2 gives an unnamed value.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 物件マスタの定数
    /// </summary>
    public static class MTM03_BUKEN
    {
        /// <summary>対象元提区分</summary>
        public enum TAISHO_MOTOTEI
        {
            SHITADORI = 0,
            CENTER = 3,
        }
    }
}
