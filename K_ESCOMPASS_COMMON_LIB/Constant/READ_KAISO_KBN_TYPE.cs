namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 読込階層区分
    /// </summary>
    public enum READ_KAISO_KBN_TYPE
    {
        CHOKO = 1,
    }
}
