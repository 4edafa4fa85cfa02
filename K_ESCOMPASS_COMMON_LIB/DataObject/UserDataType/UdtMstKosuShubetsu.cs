/*
 * Pairs KOSU_SHUBETSU_CD with its KOSU_SHUBETSU_NM name string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstKosuShubetsu : KUserDataTypeBase
    {
        public string KOSU_SHUBETSU_CD { get; set; }
        public string KOSU_SHUBETSU_NM { get; set; }
    }
}
