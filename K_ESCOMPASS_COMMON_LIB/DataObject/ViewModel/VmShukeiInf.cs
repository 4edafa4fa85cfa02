/*
 * BukenNo and MotoTeiKbn with an UchiwakeNoList of UdtReadUchiwakeTreeRet rows and two nullable
 * int keys, ShukeiKey1 and ShukeiKey2.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmShukeiInf
    {
        public int? BukenNo { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList { get; set; }
        public int? MotoTeiKbn { get; set; }
        public int? ShukeiKey1 { get; set; }
        public int? ShukeiKey2 { get; set; }
    }
}
