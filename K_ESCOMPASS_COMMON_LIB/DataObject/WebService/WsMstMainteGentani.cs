/*
 * Pairs BukenNo and TeiKakeritsuSedaiNo with a sequence of UdtMstGentani records, with no logic.
 * Unset members stay null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstMainteGentani
    {
        public int? BukenNo { get; set; }
        public int? TeiKakeritsuSedaiNo { get; set; }
        public IEnumerable<UdtMstGentani> GentaniList { get; set; }
    }
}
