/*
 * Like UdtMstHasuKbn, but with a TANI_NM string in place of HASU_CHOSEI_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstHasuKbnDetail : KUserDataTypeBase
    {
        public string HASU_CHOSEI_CD { get; set; }
        public int? DISP_NO { get; set; }
        public int? HASU_KBN { get; set; }
        public string TANI_NM { get; set; }
    }
}
