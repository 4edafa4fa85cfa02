/*
 * Holds a decimal KINGAKU for a pair of int keys, SHUKEI_KEY1 and SHUKEI_KEY2.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadShukeiListRet : KUserDataTypeBase
    {
        public int? SHUKEI_KEY1 { get; set; }
        public int? SHUKEI_KEY2 { get; set; }
        public decimal? KINGAKU { get; set; }
    }
}
