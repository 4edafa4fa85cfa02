/*
 * BUKEN_NO and UCHIWAKE_NO as nullable numbers, together with a LOGIN_ID string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeHaitaRet : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public string LOGIN_ID { get; set; }
    }
}
