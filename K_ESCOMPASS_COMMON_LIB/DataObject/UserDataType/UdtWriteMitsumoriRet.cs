/*
 * ERR_NO as int?, the string UCHI_MEI, and two long? numbers, KARI_NO and HON_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtWriteMitsumoriRet : KUserDataTypeBase
    {
        public int? ERR_NO { get; set; }
        public string UCHI_MEI { get; set; }
        public long? KARI_NO { get; set; }
        public long? HON_NO { get; set; }
    }
}
