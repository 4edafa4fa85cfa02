/*
 * Wraps one sequence of UdtKeyMeisaiInfPrm keys, which is null until a caller assigns it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsGetShiborikomiList
    {
        public IEnumerable<UdtKeyMeisaiInfPrm> MeisaiInfKeyList { get; set; }
    }
}
