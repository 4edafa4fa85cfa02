/*
 * Carries meisai keys with a nullable torokuKaishaNo and torokusuruMotoTeiKbn; its property names
 * are lower-camel, unlike the neighbouring parameter classes.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsWriteMeisaiGakushu
    {
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> meisaiPrm { get; set; }
        public int? torokuKaishaNo { get; set; }
        public int? torokusuruMotoTeiKbn { get; set; }
    }
}
