/*
 * Names the integer codes 1 to 3 stored for a breakdown amount's kind.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 内訳金額内訳区分
    /// </summary>
    public enum UCHIWAKE_KIN_UCHI_KBN
    {
        GYOSHA_HAISOSAKI_SEIKYUGAKU = 1,
        KAISO_ANKEN_SEIKYUGAKU = 2,
        KAISOGO_SENYO = 3,
    }
}
