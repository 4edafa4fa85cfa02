using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A monthly report file (月報): nothing names its columns, so the number and name that its name states
    public class UdtIOGeppo : KUserDataTypeBase
    {
        public int? GEPPO_NO { get; set; }
        public string GEPPO_NM { get; set; }
    }
}
