using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A monthly report, keyed by branch, year and month as its procedures are
    public class UdtIOGeppo : KUserDataTypeBase
    {
        public string SHITEN_CD { get; set; }
        public int? YEAR { get; set; }
        public int? MONTH { get; set; }
    }
}
