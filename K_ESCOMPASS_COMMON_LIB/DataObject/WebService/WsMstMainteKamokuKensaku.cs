/*
 * Holds SEDAI_NO with a sequence of UdtShumokuKamokuSaimokuPrm keys and a sequence of
 * UdtMstKamokuKensaku records. Members are null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstMainteKamokuKensaku
    {
        public int? SEDAI_NO { get; set; }
        public IEnumerable<UdtShumokuKamokuSaimokuPrm> ShumokuKamokuSaimokuPrm { get; set; }
        public IEnumerable<UdtMstKamokuKensaku> KamokuKensakuPrm { get; set; }
    }
}
