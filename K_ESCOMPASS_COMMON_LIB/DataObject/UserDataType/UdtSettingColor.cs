using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A system colour setting that the client sends to C130 (nothing names its columns: the setting its name states and its colour, an int as elsewhere)
    public class UdtSettingColor : KUserDataTypeBase
    {
        public string SETTING_CD { get; set; }
        public int? COLOR { get; set; }
    }
}
