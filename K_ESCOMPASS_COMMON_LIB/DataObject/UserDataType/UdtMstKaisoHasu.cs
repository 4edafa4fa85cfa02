/*
 * Holds a HASU_CHOSEI_CD for an int KAISO_KBN under an int SEDAI_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstKaisoHasu : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public int? KAISO_KBN { get; set; }
        public string HASU_CHOSEI_CD { get; set; }
    }
}
