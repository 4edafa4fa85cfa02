using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtBukenInf : KUserDataTypeBase
    {
        public int? PROJECT_NO { get; set; }
        public string SHITEN_CD { get; set; }
        public int? MITSUMORIKI_KBN { get; set; }
    }
}
