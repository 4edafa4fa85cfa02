/*
 * BukenNo, MotoTeiKbn and ShukeiKey as int?, with a ReadUchiwakeTreeRet sequence; VmShukeiInf has
 * the same shape with two keys instead of one.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmShizaiBunruiHyoInf
    {
        public int? BukenNo { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> ReadUchiwakeTreeRet { get; set; }
        public int? MotoTeiKbn { get; set; }
        public int? ShukeiKey { get; set; }
    }
}
