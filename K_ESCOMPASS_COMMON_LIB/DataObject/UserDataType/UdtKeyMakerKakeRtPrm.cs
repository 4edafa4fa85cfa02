/*
 * Key of an int BUKEN_NO with the MEISHO_CD and TEKIYO_CD string codes, all nullable.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKeyMakerKakeRtPrm : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string MEISHO_CD { get; set; }
        public string TEKIYO_CD { get; set; }
    }
}
