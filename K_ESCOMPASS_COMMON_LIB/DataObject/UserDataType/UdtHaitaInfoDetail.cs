/*
 * Pairs a LOGIN_ID string with a nullable BUKEN_NO. A null BUKEN_NO means no number was set, which
 * is not the same as 0.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtHaitaInfoDetail : KUserDataTypeBase
    {
        public string LOGIN_ID { get; set; }
        public int? BUKEN_NO { get; set; }
    }
}
