/*
 * Pairs BukenNo and TeiKakeritsuSedaiNo with a sequence of UdtMstGaiyoBunsekiJoho records. All
 * members are null until a caller sets them.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstMainteGaiyoBunseki
    {
        public int? BukenNo { get; set; }
        public int? TeiKakeritsuSedaiNo { get; set; }
        public IEnumerable<UdtMstGaiyoBunsekiJoho> GaiyoBunsekiJohoList { get; set; }
    }
}
