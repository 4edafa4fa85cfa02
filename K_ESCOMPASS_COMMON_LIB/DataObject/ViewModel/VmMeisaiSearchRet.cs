/*
 * One UdtIOMeisaiInf with UdtIOMeisaiDetail and UdtIOMeisaiTekiyo sequences and a MeisaiNmPath
 * string, the same shape as VmUchiwakeSearchRet.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmMeisaiSearchRet
    {
        public UdtIOMeisaiInf MeisaiInf { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetail { get; set; }
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyo { get; set; }
        public string MeisaiNmPath { get; set; }
    }
}
