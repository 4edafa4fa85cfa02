/*
 * Pairs a sequence of UdtHanyoNamePrm from SYMETEC_COMMON_LIB with a nullable OptionCd integer.
 */
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsHanyoMeisho
    {
        public IEnumerable<UdtHanyoNamePrm> HanyoMeishoList { get; set; }
        public int? OptionCd { get; set; }
    }
}
