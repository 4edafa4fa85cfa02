using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOKohiDetail : KUserDataTypeBase
    {
        public long? MEISAI_NO { get; set; }
        public int? MEISAI_KAI_DISP_FLG { get; set; }
        public int? MEISAI_INPUT_FLG { get; set; }
        public int? BUKEN_NO { get; set; }
    }
}
