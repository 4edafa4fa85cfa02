/*
 * Holds a nullable MOJI_TOROKU_KAISHA_NO, a SHIKIBETSU_MOJIRETSU string and the BUZAI_CD that goes
 * with them.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstMojiNinshiki : KUserDataTypeBase
    {
        public int? MOJI_TOROKU_KAISHA_NO { get; set; }
        public string SHIKIBETSU_MOJIRETSU { get; set; }
        public string BUZAI_CD { get; set; }
    }
}
