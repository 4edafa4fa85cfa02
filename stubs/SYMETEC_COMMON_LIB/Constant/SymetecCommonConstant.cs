// Stand-in for SYMETEC_COMMON_LIB (the maker's common library, not to be had here):
// the common flag and kind constants the services use.
namespace SYMETEC_COMMON_LIB.Constant
{
    /// <summary>
    /// Common constants
    /// </summary>
    public static class SymetecCommonConstant
    {
        /// <summary>フラグ</summary>
        public enum FLG
        {
            OFF = 0,
        }

        /// <summary>先方保持区分</summary>
        public enum SAKI_HOJI_KBN
        {
            SENYO = 1,
        }

        /// <summary>内訳種別区分</summary>
        public enum UCHIWAKE_SHUBETSU_KBN
        {
            TSUJO = 0,
            JISHA = 1,
        }
    }
}
