/*
 * Holds a TANKA decimal for a GAIBU_TANKA_KBN and an UNYO_YM, the latter stored as a string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstGaibuTanka : KUserDataTypeBase
    {
        public int? GAIBU_TANKA_KBN { get; set; }
        public string UNYO_YM { get; set; }
        public decimal? TANKA { get; set; }
    }
}
