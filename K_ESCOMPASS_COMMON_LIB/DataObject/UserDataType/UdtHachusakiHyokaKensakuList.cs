/*
 * Declares the same two members as UdtHachusakiHyoka, HACHUSAKI_HYOKA_NO and HACHUSAKI_CD, as a
 * separate class.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtHachusakiHyokaKensakuList : KUserDataTypeBase
    {
        public long? HACHUSAKI_HYOKA_NO { get; set; }
        public string HACHUSAKI_CD { get; set; }
    }
}
