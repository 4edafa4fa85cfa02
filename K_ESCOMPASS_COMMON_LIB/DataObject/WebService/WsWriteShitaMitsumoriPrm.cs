/*
 * Holds the shitamitsumori gyosha list and meisai detail rows for one nullable UchiwakeNo; data
 * only, no logic.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsWriteShitaMitsumoriPrm
    {
        public long? UchiwakeNo { get; set; }
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitaMitsumoriGyoshaList { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList { get; set; }
    }
}
