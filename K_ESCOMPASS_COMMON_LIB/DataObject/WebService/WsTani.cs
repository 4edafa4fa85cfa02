/*
 * Pairs BUKEN_NO with a sequence of UdtMstTani records; both are null until set.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsTani
    {
        public int? BUKEN_NO { get; set; }
        public IEnumerable<UdtMstTani> MST_DATA_LIST { get; set; }
    }
}
