/*
 * Pairs a KamokubetsuMeisai row list with its KamokubetsuTekiyo list; a plain data holder whose
 * lists may be null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsWriteKamokubetsuMeisaiPrm
    {
        public IEnumerable<UdtKamokubetsuMeisaiListRet> KamokubetsuMeisaiList { get; set; }
        public IEnumerable<UdtKamokubetsuTekiyoPrm> KamokubetsuTekiyoList { get; set; }
    }
}
