/*
 * Pairs an int GAIBU_TANKA_KBN with a TOSHI_NM string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstGaibuTankaToshi : KUserDataTypeBase
    {
        public int? GAIBU_TANKA_KBN { get; set; }
        public string TOSHI_NM { get; set; }
    }
}
