/*
 * Two string columns, YOTO_CD and YOTO_NM, on the shared KUserDataTypeBase base.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadYotoListRet : KUserDataTypeBase
    {
        public string YOTO_CD { get; set; }
        public string YOTO_NM { get; set; }
    }
}
