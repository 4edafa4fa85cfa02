/*
 * Pairs a HYOSHI_NO with a TEKIYO text. UdtHyoshiTekiyo reuses this type unchanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOHyoshiTekiyo : KUserDataTypeBase
    {
        public int? HYOSHI_NO { get; set; }
        public string TEKIYO { get; set; }
    }
}
