/*
 * Holds two result sequences, KojiKomokuCol and KensakuKekaCol, in one object with no logic. Both
 * are null until set.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMunebetsuShukei
    {
        public IEnumerable<UdtMunebetsuShukeiKojiKomokuRet> KojiKomokuCol { get; set; }
        public IEnumerable<UdtReadToubetsuShukeiListRet> KensakuKekaCol { get; set; }
    }
}
