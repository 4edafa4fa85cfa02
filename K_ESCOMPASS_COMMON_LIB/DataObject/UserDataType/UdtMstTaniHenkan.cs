/*
 * Maps a TANI_NM to a HENKAN_TANI_NM, both as strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstTaniHenkan : KUserDataTypeBase
    {
        public string TANI_NM { get; set; }
        public string HENKAN_TANI_NM { get; set; }
    }
}
