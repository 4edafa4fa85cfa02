/*
 * Pairs a sequence of UdtMstTeiKakeritsu records with an int? teiKakeristuSedaiNo. Both are null
 * until set.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUpdateMstTeiKakeritsuPrm
    {
        public IEnumerable<UdtMstTeiKakeritsu> mstDataList { get; set; }
        public int? teiKakeristuSedaiNo { get; set; }
    }
}
