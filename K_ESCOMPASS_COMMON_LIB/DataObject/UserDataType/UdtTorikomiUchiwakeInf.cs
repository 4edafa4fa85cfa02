using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A target breakdown's number and the quote file's breakdown name, checked against each other
    public class UdtTorikomiUchiwakeInf : KUserDataTypeBase
    {
        public long? UCHIWAKE_NO { get; set; }
        public string UCHIWAKE_NM { get; set; }
    }
}
