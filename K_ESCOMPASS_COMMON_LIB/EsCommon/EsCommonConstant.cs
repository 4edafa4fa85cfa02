namespace K_ESCOMPASS_COMMON_LIB.EsCommon
{
    /// <summary>
    /// Constants of the estimate screens
    /// </summary>
    public static class EsCommonConstant
    {
        /// <summary>
        /// Request kind of the project/estimate search (WsSearchProjectBuken.YokyuKbn): first request or continuation
        /// </summary>
        public static class YOKYU_KBN
        {
            public const int Yokyu = 0;
            public const int Tsuzuki = 1;
        }
    }
}
