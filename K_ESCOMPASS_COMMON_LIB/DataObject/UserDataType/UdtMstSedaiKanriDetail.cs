/*
 * Links a SEDAI_KANRI_NO to a MASTER_KBN and SEDAI_NO, together with a BUKEN_NO and its BUKEN_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstSedaiKanriDetail : KUserDataTypeBase
    {
        public int? SEDAI_KANRI_NO { get; set; }
        public int? MASTER_KBN { get; set; }
        public int? SEDAI_NO { get; set; }
        public int? BUKEN_NO { get; set; }
        public string BUKEN_NM { get; set; }
    }
}
