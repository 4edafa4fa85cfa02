/*
 * Pairs an int? SedaiNo with a sequence of UdtKeyBukenUchiwakeMeisaiPrm keys and a sequence of
 * UdtSaiyoTankaKbnPrm entries. All three are null until set.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsRegistTanka
    {
        public int? SedaiNo { get; set; }
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> UchiMeiKey { get; set; }
        public IEnumerable<UdtSaiyoTankaKbnPrm> SaiyoTankaPrm { get; set; }
    }
}
