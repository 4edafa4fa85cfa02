/*
 * Holds both UCHIWAKE_NO and KARI_UCHIWAKE_NO as long?, with BUKEN_NO and DISP_NO as int?.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeDispNo : KUserDataTypeBase
    {
        public long? UCHIWAKE_NO { get; set; }
        public long? KARI_UCHIWAKE_NO { get; set; }
        public int? BUKEN_NO { get; set; }
        public int? DISP_NO { get; set; }
    }
}
