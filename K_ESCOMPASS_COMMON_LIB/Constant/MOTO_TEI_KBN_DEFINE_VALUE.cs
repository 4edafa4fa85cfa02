/*
 * With explicit values 1 and 2, the default value 0 names no member.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 元提区分の値
    /// </summary>
    public enum MOTO_TEI_KBN_DEFINE_VALUE
    {
        TEI = 1,
        ARARI = 2,
    }
}
