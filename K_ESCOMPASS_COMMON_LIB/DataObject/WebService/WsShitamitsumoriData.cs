/*
 * Pairs a sequence of UdtShitamitsumoriGyoshaInf records with a sequence of their detail records.
 * Both are null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsShitamitsumoriData
    {
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitamitsumoriGyoshaList { get; set; }
        public IEnumerable<UdtShitamitsumoriMeisaiDetail> ShitamitsumoriMeisaiDetailList { get; set; }
    }
}
