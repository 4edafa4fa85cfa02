/*
 * Three columns: two nullable ints, MASTER_KBN and SEDAI_NO, and the string SEDAI_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtSedaiRet : KUserDataTypeBase
    {
        public int? MASTER_KBN { get; set; }
        public int? SEDAI_NO { get; set; }
        public string SEDAI_NM { get; set; }
    }
}
