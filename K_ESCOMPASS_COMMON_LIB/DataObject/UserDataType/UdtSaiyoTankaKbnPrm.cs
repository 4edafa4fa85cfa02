/*
 * Wraps a single nullable int, SAIYO_TN_KBN, on the KUserDataTypeBase base.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtSaiyoTankaKbnPrm : KUserDataTypeBase
    {
        public int? SAIYO_TN_KBN { get; set; }
    }
}
