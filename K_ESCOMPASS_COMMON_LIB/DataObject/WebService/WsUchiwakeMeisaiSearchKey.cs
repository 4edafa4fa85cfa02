/*
 * Carries one key record, one search table record and four condition sequences in one object with
 * no logic. Each member is null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUchiwakeMeisaiSearchKey
    {
        /// <summary>
        /// This key and UchiMeiSearchTable are single records, not sequences, so there is no list
        /// to be empty; unset means null.
        /// </summary>
        public UdtKeyBukenUchiwakeMeisaiPrm KeyBukenUchiwakeMeisai { get; set; }
        public UdtUchiwakeMeisaiSearchTable UchiMeiSearchTable { get; set; }
        public IEnumerable<UdtUchiwakeMeisaiSearchJoken> UchiMeiSearchJoukenList { get; set; }
        public IEnumerable<UdtUchiwakeMeisaiSearchMoji> UchiMeiSearchMojiList { get; set; }
        public IEnumerable<UdtUchiwakeMeisaiSearchDate> UchiMeiSearchDateList { get; set; }
        public IEnumerable<UdtShumokuKamokuSaimokuPrm> ShumokuKamokuSaimokuList { get; set; }
    }
}
