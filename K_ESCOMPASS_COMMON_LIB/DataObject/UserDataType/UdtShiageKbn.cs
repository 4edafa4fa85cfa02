using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A finish kind and its name
    public class UdtShiageKbn : KUserDataTypeBase
    {
        public int? SHIAGE_KBN { get; set; }
        public string SHIAGE_KBN_NM { get; set; }
    }
}
