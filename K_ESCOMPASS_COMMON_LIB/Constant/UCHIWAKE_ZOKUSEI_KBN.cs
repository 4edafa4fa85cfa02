namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 内訳属性区分 (1 は明細)
    /// </summary>
    public enum UCHIWAKE_ZOKUSEI_KBN
    {
        KAISOGO_SENYO = 3,
    }
}
