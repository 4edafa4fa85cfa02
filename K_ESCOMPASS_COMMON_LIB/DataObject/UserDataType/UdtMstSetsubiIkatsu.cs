/*
 * Names a nullable SETSUBI_KOJI_KBN with SETSUBI_KOJI_NM within a SEDAI_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstSetsubiIkatsu : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public int? SETSUBI_KOJI_KBN { get; set; }
        public string SETSUBI_KOJI_NM { get; set; }
    }
}
