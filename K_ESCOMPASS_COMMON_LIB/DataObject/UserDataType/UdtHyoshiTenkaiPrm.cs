/*
 * Carries a BUKEN_NO and a HYOSHI_NO with seventeen nullable chk_ switches. There is one switch
 * for each of moto, tei, name, tekiyo, suryo, tani, tanka, kingaku and biko, and one for each of
 * yobi1 through yobi8.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtHyoshiTenkaiPrm : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? HYOSHI_NO { get; set; }
        /// <summary>
        /// Each chk_ flag is a bool?, so it has three states: true, false, and null when never set.
        /// A reader must decide on its own how to treat null.
        /// </summary>
        public bool? chk_moto { get; set; }
        public bool? chk_tei { get; set; }
        public bool? chk_name { get; set; }
        public bool? chk_tekiyo { get; set; }
        public bool? chk_suryo { get; set; }
        public bool? chk_tani { get; set; }
        public bool? chk_tanka { get; set; }
        public bool? chk_kingaku { get; set; }
        public bool? chk_biko { get; set; }
        public bool? chk_yobi1 { get; set; }
        public bool? chk_yobi2 { get; set; }
        public bool? chk_yobi3 { get; set; }
        public bool? chk_yobi4 { get; set; }
        public bool? chk_yobi5 { get; set; }
        public bool? chk_yobi6 { get; set; }
        public bool? chk_yobi7 { get; set; }
        public bool? chk_yobi8 { get; set; }
    }
}
