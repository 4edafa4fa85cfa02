/*
 * Carries BukenUchiwakeMeisai keys plus a nullable MotoTeiKbn and TankaRtChangeFlg; it has no
 * logic, so any property may arrive null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUpdateTankaRtHasuChosei
    {
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> BukenUchiwakeMeisaiKeyList { get; set; }
        public int? MotoTeiKbn { get; set; }
        public bool? TankaRtChangeFlg { get; set; }
    }
}
