/*
 * Holds TEKIYO_CD and TEKIYO_NM together with a MEISHO_CD, all nullable strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstBuzaiTekiyoInf : KUserDataTypeBase
    {
        public string MEISHO_CD { get; set; }
        public string TEKIYO_CD { get; set; }
        public string TEKIYO_NM { get; set; }
    }
}
