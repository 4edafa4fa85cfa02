/*
 * FromPjBkList and SelectInf are both sequences of UdtIOProjectBukenInf, alongside a nullable int
 * ToProjectNo.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmPjBkMove
    {
        public IEnumerable<UdtIOProjectBukenInf> FromPjBkList { get; set; }
        public int? ToProjectNo { get; set; }
        public IEnumerable<UdtIOProjectBukenInf> SelectInf { get; set; }
    }
}
