using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A budget process level: its code and name
    public class UdtMstYosanKoteiKaiso : KUserDataTypeBase
    {
        public string KOTEI_KAISO_CD { get; set; }
        public string KOTEI_KAISO_NM { get; set; }
    }
}
