/*
 * Bundles one MeisaiInf with its MeisaiDetail and MeisaiTekiyo sequences. Unlike the row classes
 * it is not [Serializable], and its IEnumerable members may be lazy.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    public class DObjMeisaiRec
    {
        public UdtIOMeisaiInf MeisaiInf { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetail { get; set; }
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyo { get; set; }
    }
}
