/*
 * Carries one UdtBukenInf, a bool? switch, an int? number and six Sokatsu record sequences, with
 * no logic. Every member is null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSokatsuHyo
    {
        /// <summary>
        /// This is a single record, not a sequence; unset means null.
        /// </summary>
        public UdtBukenInf BukenInf { get; set; }
        public bool? SetsubikojiFlgWelsavik { get; set; }
        public int? SetsubikojiMasterNo { get; set; }
        /// <summary>
        /// These six Sokatsu sequences share element types with the matching members of
        /// WsProjectBukenImport, so they can be assigned between the two directly.
        /// </summary>
        public IEnumerable<UdtSokatsuHeiretsu> SokatsuHeiretsu { get; set; }
        public IEnumerable<UdtSokatsuUchiwake> SokatsuUchiwake { get; set; }
        public IEnumerable<UdtSokatsuHeiUchiKg> SokatsuHeiUchiKg { get; set; }
        public IEnumerable<UdtSokatsuTou> SokatsuTou { get; set; }
        public IEnumerable<UdtSokatsuTouUchiKg> SokatsuTouUchiKg { get; set; }
        public IEnumerable<UdtSokatsuTouUchiwake> SokatsuTouUchiwake { get; set; }
    }
}
