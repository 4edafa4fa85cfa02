/*
 * BUKEN_NO and SOKATSU_TOU_NO are nullable ints, and SOKATSU_TOU_NM is the string column beside
 * them.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtSokatsuTou : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? SOKATSU_TOU_NO { get; set; }
        public string SOKATSU_TOU_NM { get; set; }
    }
}
