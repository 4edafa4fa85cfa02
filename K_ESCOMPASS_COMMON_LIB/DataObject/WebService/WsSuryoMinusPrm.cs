/*
 * Combines BukenNo, UdtIOMeisaiInf records and UdtHanyoNameRet entries. The last type comes from
 * SYMETEC_COMMON_LIB, which is why both namespaces are imported.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSuryoMinusPrm
    {
        public int? BukenNo { get; set; }
        public IEnumerable<UdtIOMeisaiInf> MeisaiInfList { get; set; }
        public IEnumerable<UdtHanyoNameRet> MotoTeiKbnPrmList { get; set; }
    }
}
