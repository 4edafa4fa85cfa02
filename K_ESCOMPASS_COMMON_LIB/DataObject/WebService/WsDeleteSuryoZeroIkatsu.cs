/*
 * Carries a sequence of UdtKeyBukenUchiwakeMeisaiPrm keys and a sequence of UdtHanyoNameRet
 * entries; both are null unless set, and an empty key list is a different value from a missing
 * one.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsDeleteSuryoZeroIkatsu
    {
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> BukenUchiwakeMeisaiKeyList { get; set; }
        public IEnumerable<UdtHanyoNameRet> MotoTeiKbnPrmList { get; set; }
    }
}
