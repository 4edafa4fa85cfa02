/*
 * Carries MOTO_TEI_KBN, the string MITSUMORIGYOSHA_NM, BUKEN_NO and the wider long? UCHIWAKE_NO;
 * UdtShitamitsumoriGyoshaToroku reuses these columns unchanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtShitamitsumoriGyoshaInf : KUserDataTypeBase
    {
        public int? MOTO_TEI_KBN { get; set; }
        public string MITSUMORIGYOSHA_NM { get; set; }
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
    }
}
