/*
 * Groups the hyoshi rows for one BukenNo and HyoshiNo: info, detail and tekiyo lists; it only
 * holds data, and every member may be null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsWriteHyoshiPrm
    {
        public int? BukenNo { get; set; }
        public int? HyoshiNo { get; set; }
        public IEnumerable<UdtIOHyoshiInf> HyoshiInf { get; set; }
        public IEnumerable<UdtIOHyoshiDetail> HyoshiDetailList { get; set; }
        public IEnumerable<UdtIOHyoshiTekiyo> HyoshiTekiyoList { get; set; }
    }
}
