/*
 * Holds a BUZAI_CD with its BUZAI_NM, both as strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstShutsuryoku_Buzai : KUserDataTypeBase
    {
        public string BUZAI_CD { get; set; }
        public string BUZAI_NM { get; set; }
    }
}
