namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// Request kind of the outline-analysis estimate search (WsSearchProjectBuken.YokyuKbn, used unqualified by C150)
    /// </summary>
    public static class YOKYU_KBN
    {
        public const int ZEN_BUKEN = 0;
        public const int SHIBORIKOMI_BUKEN = 1;
    }
}
