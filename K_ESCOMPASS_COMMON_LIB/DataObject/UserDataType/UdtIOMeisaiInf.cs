using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOMeisaiInf : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? NAIGAI_KBN { get; set; }
        public string BUI_CD { get; set; }
    }
}
