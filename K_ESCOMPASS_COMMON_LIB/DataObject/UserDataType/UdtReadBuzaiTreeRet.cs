/*
 * A tree node: a BUZAI_KAISO_CD that names its parent through OYA_BUZAI_KAISO_CD, with a number
 * and a name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadBuzaiTreeRet : KUserDataTypeBase
    {
        public int? BUZAI_KAISO_NO { get; set; }
        public string BUZAI_KAISO_CD { get; set; }
        public string OYA_BUZAI_KAISO_CD { get; set; }
        public string BUZAI_KAISO_NM { get; set; }
    }
}
