/*
 * Carries the selected entries as two sequences of UdtKamokubetsuShukeiListRet and
 * UdtKamokubetsuMeisaiListRet; WsKamokubetsuShitaSelectedMeisaiList has the same two properties.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKamokubetsuSelectedMeisaiListPrm
    {
        public IEnumerable<UdtKamokubetsuShukeiListRet> selectShukeiIndexs { get; set; }
        public IEnumerable<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs { get; set; }
    }
}
