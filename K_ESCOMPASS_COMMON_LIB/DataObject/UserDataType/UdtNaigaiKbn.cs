using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // An inside/outside kind (NAIGAI_KBN as the detail lines carry it) and its name
    public class UdtNaigaiKbn : KUserDataTypeBase
    {
        public int? NAIGAI_KBN { get; set; }
        public string NAIGAI_KBN_NM { get; set; }
    }
}
