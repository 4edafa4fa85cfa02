/*
 * Combines HanyoNameKbnList with a WsDispColPatternPrm, which resolves without a using directive
 * because it is in this same namespace.
 */
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsRequestGaiyoBunsekiHikaku
    {
        public IEnumerable<UdtHanyoNamePrm> HanyoNameKbnList { get; set; }
        public WsDispColPatternPrm ColumnPatternPrm { get; set; }
    }
}
