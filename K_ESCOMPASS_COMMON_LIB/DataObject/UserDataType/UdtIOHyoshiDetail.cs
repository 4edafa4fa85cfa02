/*
 * Pairs a HYOSHI_NO with a MEISAI_NM string. UdtHyoshiDetail reuses this type unchanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOHyoshiDetail : KUserDataTypeBase
    {
        public int? HYOSHI_NO { get; set; }
        public string MEISAI_NM { get; set; }
    }
}
