/*
 * Groups one UdtIOBukenSetei with a sequence of UdtIOBukenSeteiDetail rows; either reference may
 * be null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmBukenSetei
    {
        public UdtIOBukenSetei BukenSetei { get; set; }
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetailList { get; set; }
    }
}
