/*
 * Pairs a sequence of UdtKakeritsuHenshuPrm entries with one nullable MotoTeiKbn shared by the
 * whole request.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKakeritsuHenshuPrm
    {
        public IEnumerable<UdtKakeritsuHenshuPrm> KakeritsuHenshuList { get; set; }
        public int? MotoTeiKbn { get; set; }
    }
}
