/*
 * Carries a key sequence, int? codes, a decimal? rate, a string code and two bool? switches, with
 * no logic. Every member is null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUpdateTankaJidoPrm
    {
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> UdtKeyBukenUchiwakeMeisaiPrmList { get; set; }
        public int? MotoTeiKbn { get; set; }
        public int? SaiyoTankaKbn { get; set; }
        /// <summary>
        /// Being decimal?, KakeRT keeps base-ten digits exactly; a null value turns any arithmetic
        /// it takes part in into null.
        /// </summary>
        public decimal? KakeRT { get; set; }
        public string HasuChoseiCode { get; set; }
        public int? CodeKensakuJokenKbn { get; set; }
        public int? MeisaiTankaSetJokenKbn { get; set; }
        public bool? BeshiMeisaiShiteJikoFlg { get; set; }
        public bool? MasterTaniSetFlg { get; set; }
    }
}
