/*
 * Carries an int? ShoriMode and three record sequences in one object with no logic. Every member
 * is null until assigned, including ShoriMode.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstYosan
    {
        public int? ShoriMode { get; set; }
        public IEnumerable<UdtMstYosanKomoku> YosanKomokuList { get; set; }
        public IEnumerable<UdtMstYosanKamokuHenkan> KamokuHenkanList { get; set; }
        public IEnumerable<UdtMstYosanKoteiKaiso> KoteiKaisoList { get; set; }
    }
}
