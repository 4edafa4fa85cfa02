/*
 * KEISAN_KEIHI_KBN and BUKEN_NO as int?, UCHIWAKE_NO as long?, plus a LOGIN_ID string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeInf : KUserDataTypeBase
    {
        public int? KEISAN_KEIHI_KBN { get; set; }
        public string LOGIN_ID { get; set; }
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
    }
}
