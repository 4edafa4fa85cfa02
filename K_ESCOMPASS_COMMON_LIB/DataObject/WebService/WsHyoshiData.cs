/*
 * Bundles four sequences, three of UdtIOHyoshi record types and one of UdtMstTani; the last three
 * property names are their element type names with a List suffix.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsHyoshiData
    {
        public IEnumerable<UdtIOHyoshiInf> HyoshiList { get; set; }
        public IEnumerable<UdtIOHyoshiDetail> UdtIOHyoshiDetailList { get; set; }
        public IEnumerable<UdtIOHyoshiTekiyo> UdtIOHyoshiTekiyoList { get; set; }
        public IEnumerable<UdtMstTani> UdtMstTaniList { get; set; }
    }
}
