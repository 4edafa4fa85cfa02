/*
 * Bundles seven result sequences in one object with no logic. Each sequence is null, not empty,
 * until it is assigned, so a reader must check for null before enumerating it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiInitRet
    {
        public IEnumerable<UdtIOIshikiDetail> IshikiDetailList { get; set; }
        /// <summary>
        /// Has the same element type as IshikiDetailList, so the compiler will not notice if the
        /// two are swapped.
        /// </summary>
        public IEnumerable<UdtIOIshikiDetail> ExistingIshikiDetailList { get; set; }
        public IEnumerable<UdtIOMeisaiInf> MeisaiInfList { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList { get; set; }
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyoList { get; set; }
        public IEnumerable<UdtIOKohiDetail> KohiDetailList { get; set; }
        public IEnumerable<UdtIOKohiDetail> ExistingKohiDetailList { get; set; }
    }
}
