/*
 * Two string columns, LOGIN_ID and USER_NM, both null until set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadUserListRet : KUserDataTypeBase
    {
        public string LOGIN_ID { get; set; }
        public string USER_NM { get; set; }
    }
}
