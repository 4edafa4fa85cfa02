using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A behaviour setting that the client sends to C130 (nothing names its columns: the code and name its name states)
    public class UdtBehaviorSettings : KUserDataTypeBase
    {
        public string BEHAVIOR_SETTING_CD { get; set; }
        public string BEHAVIOR_SETTING_NM { get; set; }
    }
}
