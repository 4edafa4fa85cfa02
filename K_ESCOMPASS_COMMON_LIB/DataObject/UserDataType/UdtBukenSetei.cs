/*
 * Holds a single nullable int, TEKIYO_KAISHI_KBN, on KUserDataTypeBase.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtBukenSetei : KUserDataTypeBase
    {
        public int? TEKIYO_KAISHI_KBN { get; set; }
    }
}
