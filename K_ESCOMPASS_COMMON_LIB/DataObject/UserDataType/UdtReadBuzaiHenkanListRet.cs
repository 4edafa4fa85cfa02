using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A part of the part replacement list
    public class UdtReadBuzaiHenkanListRet : KUserDataTypeBase
    {
        public string BUZAI_CD { get; set; }
        public string BUZAI_NM { get; set; }
    }
}
