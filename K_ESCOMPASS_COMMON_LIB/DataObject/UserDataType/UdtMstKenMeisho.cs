/*
 * Pairs an int SEDAI_NO with a KEN_MEISHO_NM string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstKenMeisho : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public string KEN_MEISHO_NM { get; set; }
    }
}
