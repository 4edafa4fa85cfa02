/*
 * One UdtIOUchiwakeInf with UdtIOUchiwakeDetail and UdtIOUchiwakeTekiyo sequences and an
 * UchiwakeNmPath string, the same shape as VmMeisaiSearchRet but for the Uchiwake types.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmUchiwakeSearchRet
    {
        public UdtIOUchiwakeInf UchiwakeInf { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetail { get; set; }
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyo { get; set; }
        public string UchiwakeNmPath { get; set; }
    }
}
