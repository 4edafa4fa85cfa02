/*
 * Carries a sequence of UdtKeyBukenUchiwakePrm in Info, a nullable panelCount and a nullable long
 * oldUchiwakeNo.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKeyBukenUchiwakePrm
    {
        public IEnumerable<UdtKeyBukenUchiwakePrm> Info { get; set; }
        public int? panelCount { get; set; }
        public long? oldUchiwakeNo { get; set; }
    }
}
