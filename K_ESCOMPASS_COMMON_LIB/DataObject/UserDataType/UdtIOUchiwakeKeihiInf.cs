using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOUchiwakeKeihiInf : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public int? KEIHI_SUB_DISP_SEQ2 { get; set; }
        public int? KEIHI_SUB_DISP_SEQ1 { get; set; }
    }
}
