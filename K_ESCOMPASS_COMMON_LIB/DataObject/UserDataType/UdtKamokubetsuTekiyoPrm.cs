/*
 * Parameter with BUKEN_NO, a long MEISAI_NO, MOTO_TEI_KBN, a DISP_NO number and the TEKIYO_NM
 * text, each nullable.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKamokubetsuTekiyoPrm : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? MEISAI_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public int? DISP_NO { get; set; }
        public string TEKIYO_NM { get; set; }
    }
}
