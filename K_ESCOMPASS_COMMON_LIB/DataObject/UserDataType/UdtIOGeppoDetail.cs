using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A line of a monthly report: nothing names its columns, so the number of the report that its name states
    public class UdtIOGeppoDetail : KUserDataTypeBase
    {
        public int? GEPPO_NO { get; set; }
    }
}
