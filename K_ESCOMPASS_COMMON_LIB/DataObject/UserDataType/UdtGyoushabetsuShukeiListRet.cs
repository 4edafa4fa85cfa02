/*
 * Adds MOTO_TEI_KBN and a decimal SHUKEI_KG to the BUKEN_NO and KYOURYOKU_GYOUSHA_NO pair; every
 * member can be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtGyoushabetsuShukeiListRet : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? KYOURYOKU_GYOUSHA_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public decimal? SHUKEI_KG { get; set; }
    }
}
