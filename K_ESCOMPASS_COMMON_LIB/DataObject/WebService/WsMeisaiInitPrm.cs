/*
 * Carries one UdtIOUchiwakeInf in OyaUchiwakeInf, a nullable gaibu integer and a sequence of
 * UdtMeisaiInfInitialPrm entries.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiInitPrm
    {
        public UdtIOUchiwakeInf OyaUchiwakeInf { get; set; }
        public int? gaibu { get; set; }
        public IEnumerable<UdtMeisaiInfInitialPrm> MeisaiInfInitList { get; set; }
    }
}
