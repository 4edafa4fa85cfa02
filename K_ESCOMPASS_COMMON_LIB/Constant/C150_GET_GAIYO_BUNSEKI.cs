namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// Status of the outline-analysis comparison operation (used unqualified by C150)
    /// </summary>
    public enum C150_GET_GAIYO_BUNSEKI
    {
        CONDITION_ERR,
        NORMAL
    }
}
