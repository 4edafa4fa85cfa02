/*
 * Holds a TYPE_NM within a nullable SEDAI_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstType : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public string TYPE_NM { get; set; }
    }
}
