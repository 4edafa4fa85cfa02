/*
 * Carries the BUKEN_NO, MEISAI_NO and MOTO_TEI_KBN keys with a decimal MEISAI_SU and a TANI_NM
 * string; every member starts null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtChangeAllMitsumoriSuTaniPrm : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? MEISAI_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public decimal? MEISAI_SU { get; set; }
        public string TANI_NM { get; set; }
    }
}
