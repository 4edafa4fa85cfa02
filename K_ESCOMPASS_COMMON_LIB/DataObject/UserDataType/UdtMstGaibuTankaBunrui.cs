using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // An external unit price classification: its kind and the four classification codes, top level first
    public class UdtMstGaibuTankaBunrui : KUserDataTypeBase
    {
        public int? GAIBU_TANKA_KBN { get; set; }
        public string GAIBU_DAIBUNRUI_CODE_TXT { get; set; }
        public string GAIBU_CHUBUNRUI_CODE_TXT { get; set; }
        public string GAIBU_SHOBUNRUI_CODE_TXT { get; set; }
        public string GAIBU_SAIBUNRUI_CODE_TXT { get; set; }
    }
}
