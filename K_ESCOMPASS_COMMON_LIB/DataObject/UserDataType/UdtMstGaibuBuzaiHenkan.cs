/*
 * Pairs TORIKOMI_GAIBU_BUZAI_CD with a BUZAI_CD under an int SEDAI_NO, all nullable.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstGaibuBuzaiHenkan : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public string TORIKOMI_GAIBU_BUZAI_CD { get; set; }
        public string BUZAI_CD { get; set; }
    }
}
