/*
 * Carries one LOGIN_ID string per row and nothing else of its own.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtHaitaUserListRet : KUserDataTypeBase
    {
        public string LOGIN_ID { get; set; }
    }
}
