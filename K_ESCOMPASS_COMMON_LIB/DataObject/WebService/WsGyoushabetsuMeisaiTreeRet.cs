/*
 * Returns two sequences, UdtGyoushabetsuMeisaiTreeRet rows and UdtGyoushabetsuShukeiListRet rows,
 * with no link between their entries enforced by this type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsGyoushabetsuMeisaiTreeRet
    {
        public IEnumerable<UdtGyoushabetsuMeisaiTreeRet> GyoushabetsuMeisaiTreeList { get; set; }
        public IEnumerable<UdtGyoushabetsuShukeiListRet> GyoushabetsuShukeiList { get; set; }
    }
}
