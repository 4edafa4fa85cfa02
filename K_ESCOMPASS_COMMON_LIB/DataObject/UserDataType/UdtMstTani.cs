using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstTani : KUserDataTypeBase
    {
        public string TANI_CD { get; set; }
        public string TANI_NM { get; set; }
    }
}
