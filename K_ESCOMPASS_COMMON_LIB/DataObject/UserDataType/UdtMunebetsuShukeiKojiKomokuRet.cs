/*
 * Holds a single KOJI_KOMOKU_NM string as the only member of its own.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMunebetsuShukeiKojiKomokuRet : KUserDataTypeBase
    {
        public string KOJI_KOMOKU_NM { get; set; }
    }
}
