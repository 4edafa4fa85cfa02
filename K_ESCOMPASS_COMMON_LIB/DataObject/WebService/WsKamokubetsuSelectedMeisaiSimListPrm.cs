/*
 * Carries two nullable settings with two selection sequences; unlike
 * WsKamokubetsuSelectedMeisaiListPrm, its selectMeisaiIndexs holds UdtKamokubetsuSimMeisaiListRet.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKamokubetsuSelectedMeisaiSimListPrm
    {
        public bool? TANKA_SOGAKU_FLG { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public IEnumerable<UdtKamokubetsuShukeiListRet> selectShukeiIndexs { get; set; }
        public IEnumerable<UdtKamokubetsuSimMeisaiListRet> selectMeisaiIndexs { get; set; }
    }
}
