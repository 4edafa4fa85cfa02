/*
 * Holds MeisaiInfList, ExistDataFlg, BukenNo and OyaUchiwakeInf together in one parameter object
 * with no logic. Each member is null until a caller assigns it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiInitReplacePrm
    {
        public IEnumerable<UdtIOMeisaiInf> MeisaiInfList { get; set; }
        public bool? ExistDataFlg { get; set; }
        public int? BukenNo { get; set; }
        public UdtIOUchiwakeInf OyaUchiwakeInf { get; set; }
    }
}
