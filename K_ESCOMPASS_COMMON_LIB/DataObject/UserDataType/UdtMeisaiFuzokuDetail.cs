/*
 * Holds BESHI_BUNBO_SHOSU as int, BESHI_BUNBO_TANI_SU as decimal, the MEI_TN_KOTEI_FLG flag, and
 * the name strings KG_NM and TANKA_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMeisaiFuzokuDetail : KUserDataTypeBase
    {
        public int? BESHI_BUNBO_SHOSU { get; set; }
        public decimal? BESHI_BUNBO_TANI_SU { get; set; }
        public string KG_NM { get; set; }
        public bool? MEI_TN_KOTEI_FLG { get; set; }
        public string TANKA_NM { get; set; }
    }
}
