/*
 * Returns two result sequences plus Sogokei, a sequence of key and value pairs.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKamokubetsuMeisaiTreeRet
    {
        public IEnumerable<UdtKamokubetsuShukeiListRet> KamokubetsuShukeiList { get; set; }
        public IEnumerable<UdtKamokubetsuMeisaiTreeRet> KamokubetsuMeisaiTreeList { get; set; }
        /// <summary>
        /// Sogokei is a sequence rather than a dictionary, so duplicate keys are not rejected, and
        /// a key or a value may be null.
        /// </summary>
        public IEnumerable<KeyValuePair<int?, decimal?>> Sogokei { get; set; }
    }
}
