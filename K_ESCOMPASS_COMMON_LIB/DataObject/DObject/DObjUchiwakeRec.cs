/*
 * Bundles two row sequences and one UchiwakeInf, all starting null. Unlike the classes around it,
 * this class is not marked [Serializable].
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    public class DObjUchiwakeRec
    {
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetail { get; set; }
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyo { get; set; }
        public UdtIOUchiwakeInf UchiwakeInf { get; set; }
    }
}
