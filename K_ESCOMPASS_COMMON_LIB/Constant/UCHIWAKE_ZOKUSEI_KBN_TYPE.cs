/*
 * Names breakdown attribute code 2; any other int still casts to this enum, unnamed.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 内訳属性区分
    /// </summary>
    public enum UCHIWAKE_ZOKUSEI_KBN_TYPE
    {
        SYOGO = 2,
    }
}
