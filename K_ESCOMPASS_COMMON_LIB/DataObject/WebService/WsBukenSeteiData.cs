/*
 * Bundles UdtIOBukenSetei records and UdtIOBukenSeteiDetail records as two independent sequences;
 * nothing in the type links an entry of one to an entry of the other.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsBukenSeteiData
    {
        public IEnumerable<UdtIOBukenSetei> BukenSetei { get; set; }
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetail { get; set; }
    }
}
