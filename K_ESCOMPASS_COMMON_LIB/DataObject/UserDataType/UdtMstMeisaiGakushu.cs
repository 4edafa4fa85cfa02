/*
 * Holds one row of a MEISAI_GAKUSHU master: a nullable company number with a MEISHO_NM and a
 * TEKIYO_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstMeisaiGakushu : KUserDataTypeBase
    {
        public int? MEISAI_GAKUSHU_KAISHA_NO { get; set; }
        public string MEISHO_NM { get; set; }
        public string TEKIYO_NM { get; set; }
    }
}
