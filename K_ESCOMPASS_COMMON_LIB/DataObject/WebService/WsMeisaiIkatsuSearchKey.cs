/*
 * Collects the conditions of one search: a nullable SearchKbn, a key record, a search table, a
 * condition list, a data check, a tanka condition, a list of comment-colour conditions and a
 * hikaku condition.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiIkatsuSearchKey
    {
        public int? SearchKbn { get; set; }
        public UdtKeyBukenUchiwakeMeisaiPrm KeyBukenUchiwakeMeisai { get; set; }
        public UdtUchiwakeMeisaiSearchTable UchiMeiSearchTable { get; set; }
        public IEnumerable<UdtUchiwakeMeisaiSearchJoken> UchiMeiSearchJoukenList { get; set; }
        public UdtUchiwakeMeisaiDataCheck UchiMeiDataCheck { get; set; }
        public UdtUchiwakeMeisaiTankaJoken UchiMeiTankaJoken { get; set; }
        /// <summary>
        /// UchiMeiFusenJoken is a sequence of UdtCommentColor and UchiMeiSearchJoukenList is the
        /// only other sequence; every other condition is a single object that is null when not set.
        /// </summary>
        public IEnumerable<UdtCommentColor> UchiMeiFusenJoken { get; set; }
        public UdtUchiwakeMeisaiHikakuJoken UchiMeiHikakuJoken { get; set; }
    }
}
