/*
 * Carries taishoNensu and bukenNo as int? values along with two key sequences. All members are
 * null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsReadMeisaiTankaKingakuPrm
    {
        public int? taishoNensu { get; set; }
        public IEnumerable<UdtMeishoTekiyoPrm> udtMeishoTekiyoPrm { get; set; }
        public int? bukenNo { get; set; }
        public IEnumerable<UdtShitenCd> udtShitenCd { get; set; }
    }
}
