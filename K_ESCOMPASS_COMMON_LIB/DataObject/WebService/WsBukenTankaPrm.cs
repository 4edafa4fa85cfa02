/*
 * Combines a nullable BukenNo, a sequence of UdtReadUchiwakeTreeRet rows, a single
 * UdtBukenTankaPrm object and a sequence of UdtUwagakiSeteiPrm into one parameter; all four stay
 * null until set.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsBukenTankaPrm
    {
        public int? BukenNo { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeTree { get; set; }
        public UdtBukenTankaPrm BukenTankaPrm { get; set; }
        public IEnumerable<UdtUwagakiSeteiPrm> UwagakiSeteiPrm { get; set; }
    }
}
