/*
 * Holds a nullable MY_JOKEN_NO with its MY_JOKEN_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadMyJokenListRet : KUserDataTypeBase
    {
        public int? MY_JOKEN_NO { get; set; }
        public string MY_JOKEN_NM { get; set; }
    }
}
