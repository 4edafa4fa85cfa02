using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A budget item: its code and name
    public class UdtMstYosanKomoku : KUserDataTypeBase
    {
        public string YOSAN_KOMOKU_CD { get; set; }
        public string YOSAN_KOMOKU_NM { get; set; }
    }
}
