/*
 * Holds four int codes, 0 to 3, under T3_BUKKEN.MEISAI_SHORI; being const, each value is compiled
 * into its callers, so changing one requires rebuilding them.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 物件の定数 (case ラベルに使うため const int)
    /// </summary>
    public static class CONSTANCE
    {
        /// <summary>物件</summary>
        public static class T3_BUKKEN
        {
            /// <summary>明細処理区分</summary>
            public static class MEISAI_SHORI
            {
                public const int SHUKEI = 0;
                public const int TATETE_OROSHI = 1;
                public const int SAGYODO = 2;
                public const int TEIDAN = 3;
            }
        }
    }
}
