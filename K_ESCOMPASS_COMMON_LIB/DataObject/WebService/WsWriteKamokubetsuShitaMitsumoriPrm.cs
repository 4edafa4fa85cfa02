/*
 * Holds one KamokuCode with its shitamitsumori gyosha list, meisai list and meisai detail list; it
 * only carries data, and unset members stay null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsWriteKamokubetsuShitaMitsumoriPrm
    {
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitaMitsumoriGyoshaList { get; set; }
        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> KamokubetsuShitaMeisaiDetailList { get; set; }
        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> KamokubetsuShitaMeisaiList { get; set; }
        public string KamokuCode { get; set; }
    }
}
