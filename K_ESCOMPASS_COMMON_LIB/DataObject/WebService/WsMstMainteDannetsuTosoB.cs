/*
 * Works like WsMstMainteDannetsuToso but is keyed by BUKEN_NO and carries UdtMstDannetsuTosoB
 * records. All members are null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstMainteDannetsuTosoB
    {
        public int? BUKEN_NO { get; set; }
        public IEnumerable<UdtMeishoTekiyoPrm> MeishoTekiyoPrm { get; set; }
        public IEnumerable<UdtMstDannetsuTosoB> DannetsuTosoBPrm { get; set; }
    }
}
