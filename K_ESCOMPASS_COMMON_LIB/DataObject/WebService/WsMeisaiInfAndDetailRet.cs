/*
 * Returns two pairs of sequences, each pairing UdtIOMeisaiInf rows with UdtIOMeisaiDetail rows;
 * the Oya pair and the plain pair use the same element types, so only the property name separates
 * them.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiInfAndDetailRet
    {
        public IEnumerable<UdtIOMeisaiInf> OyaMeisaiInfList { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> OyaMeisaiDetailList { get; set; }
        public IEnumerable<UdtIOMeisaiInf> MeisaiInfList { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList { get; set; }
    }
}
