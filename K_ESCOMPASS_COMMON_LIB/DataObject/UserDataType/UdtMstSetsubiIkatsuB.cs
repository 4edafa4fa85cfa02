/*
 * Holds the same SETSUBI_KOJI_KBN and name as UdtMstSetsubiIkatsu, keyed by BUKEN_NO instead.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstSetsubiIkatsuB : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? SETSUBI_KOJI_KBN { get; set; }
        public string SETSUBI_KOJI_NM { get; set; }
    }
}
