/*
 * A nullable int SEDAI_KANRI_NO paired with the string SEDAI_KANRI_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtSedaiKanriRet : KUserDataTypeBase
    {
        public int? SEDAI_KANRI_NO { get; set; }
        public string SEDAI_KANRI_NM { get; set; }
    }
}
