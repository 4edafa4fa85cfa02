/*
 * Groups stored integer codes by table and column through nested static classes and enums.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// テーブルの定数
    /// </summary>
    public static class TableConstant
    {
        /// <summary>見積明細</summary>
        public static class A_MITSUMORI_MEISAI
        {
            /// <summary>明細取引先提出区分</summary>
            public enum MEISAI_TORIHIKISAKI_TEI
            {
                DELETED = 0,
                /// <summary>
                /// Explicit values tie each member to its stored integer, so reordering members
                /// changes nothing.
                /// </summary>
                YET_REGISTERED = 3,
            }
        }
    }
}
