using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKagami : KUserDataTypeBase
    {
        public string KOJI_GAIYO_2 { get; set; }
        public string KOKI_5 { get; set; }
    }
}
