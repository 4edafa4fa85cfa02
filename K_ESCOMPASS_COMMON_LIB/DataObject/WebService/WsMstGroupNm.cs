/*
 * Pairs a sequence of UdtHanyoNamePrm from SYMETEC_COMMON_LIB with an int? TeiKakeristuSedaiNo.
 * Both are null until set.
 */
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstGroupNm
    {
        public IEnumerable<UdtHanyoNamePrm> CategoryNoList { get; set; }
        public int? TeiKakeristuSedaiNo { get; set; }
    }
}
