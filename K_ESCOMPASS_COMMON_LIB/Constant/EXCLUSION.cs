namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 除外区分 (E010 内訳の読込条件)
    /// </summary>
    public enum EXCLUSION
    {
        NORMAL = 0,
    }
}
