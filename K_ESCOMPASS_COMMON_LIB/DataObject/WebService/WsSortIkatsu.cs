/*
 * Pairs a sequence of UdtKeyBukenUchiwakeMeisaiPrm keys with a sequence of UdtChangeAllSortPrm
 * entries. Both are null until set.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSortIkatsu
    {
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> BukenUchiwakeMeisaiKeyList { get; set; }
        public IEnumerable<UdtChangeAllSortPrm> ChangeAllSortList { get; set; }
    }
}
