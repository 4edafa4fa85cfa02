/*
 * Pairs a nullable int TOU_NO with a nullable decimal KINGAKU, so either can be null independently
 * of the other.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadToubetsuShukeiListRet : KUserDataTypeBase
    {
        public int? TOU_NO { get; set; }
        public decimal? KINGAKU { get; set; }
    }
}
