/*
 * Returns UdtMstMeisaiGakushu records and UdtMstMeisaiGakushuTekiyo records as two separate
 * sequences, each null when not filled.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiGakushu
    {
        public IEnumerable<UdtMstMeisaiGakushu> MeisaiGakushuList { get; set; }
        public IEnumerable<UdtMstMeisaiGakushuTekiyo> MeisaiGakushuTekiyoList { get; set; }
    }
}
