/*
 * Holds a TEKIYO_NM with UPDATE_CD, UCHIWAKE_NO, MOTO_TEI_KBN, DISP_NO and BUKEN_NO. These mirror
 * the first six members of UdtIOMeisaiTekiyo, with UCHIWAKE_NO in place of MEISAI_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOUchiwakeTekiyo : KUserDataTypeBase
    {
        public string TEKIYO_NM { get; set; }
        public string UPDATE_CD { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public int? DISP_NO { get; set; }
        public int? BUKEN_NO { get; set; }
    }
}
