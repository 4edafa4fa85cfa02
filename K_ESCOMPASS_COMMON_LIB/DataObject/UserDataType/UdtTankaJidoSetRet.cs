/*
 * Carries BUKEN_NO, UCHIWAKE_NO, MEISAI_NO and MOTO_TEI_KBN; the two middle numbers are long?, the
 * outer two int?.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtTankaJidoSetRet : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public long? MEISAI_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
    }
}
