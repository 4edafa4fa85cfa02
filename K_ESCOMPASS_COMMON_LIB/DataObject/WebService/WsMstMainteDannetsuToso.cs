/*
 * Carries a SEDAI_NO together with two record sequences, MeishoTekiyoPrm and DannetsuTosoPrm.
 * There is no logic, and each member is null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstMainteDannetsuToso
    {
        public int? SEDAI_NO { get; set; }
        public IEnumerable<UdtMeishoTekiyoPrm> MeishoTekiyoPrm { get; set; }
        public IEnumerable<UdtMstDannetsuToso> DannetsuTosoPrm { get; set; }
    }
}
