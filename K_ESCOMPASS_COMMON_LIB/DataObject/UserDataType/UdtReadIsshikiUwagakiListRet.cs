/*
 * Holds a MEISAI_NM with its TEKIYO_NM, both as strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadIsshikiUwagakiListRet : KUserDataTypeBase
    {
        public string MEISAI_NM { get; set; }
        public string TEKIYO_NM { get; set; }
    }
}
