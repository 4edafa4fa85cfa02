/*
 * Holds a SEKO_CD with its SEKO_NM, both as strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadSekoListRet : KUserDataTypeBase
    {
        public string SEKO_CD { get; set; }
        public string SEKO_NM { get; set; }
    }
}
