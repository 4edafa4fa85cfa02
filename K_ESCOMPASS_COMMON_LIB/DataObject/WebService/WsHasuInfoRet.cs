/*
 * Returns UdtMstHasuKbn records and UdtMstHasuKbnDetail records as two separate sequences, each
 * null when not filled.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsHasuInfoRet
    {
        public IEnumerable<UdtMstHasuKbn> HasuKbnList { get; set; }
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnDetailList { get; set; }
    }
}
