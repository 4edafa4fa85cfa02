/*
 * Holds the same three codes as UdtShumokuKamokuSaimokuPrm plus a name string beside each,
 * SHUMOKU_NM, KAMOKU_NM and SAIMOKU_NM, but does not inherit from that class.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtShumokuKamokuSaimokuTree : KUserDataTypeBase
    {
        public string SHUMOKU_CD { get; set; }
        public string KAMOKU_CD { get; set; }
        public string SAIMOKU_CD { get; set; }
        public string SHUMOKU_NM { get; set; }
        public string KAMOKU_NM { get; set; }
        public string SAIMOKU_NM { get; set; }
    }
}
