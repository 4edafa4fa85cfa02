/*
 * Wraps one sequence of UdtBukenInf written with its full namespace, so it is a different type
 * from the UdtBukenInf used by WsChangeKaisoKbnPrm.
 */
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsCPCollection
    {
        public IEnumerable<K_COLLECTION_COMMON_LIB.DataObject.UserDataType.COMPASS.Revision2_0_1.UdtBukenInf> BukenInf { get; set; }
    }
}
