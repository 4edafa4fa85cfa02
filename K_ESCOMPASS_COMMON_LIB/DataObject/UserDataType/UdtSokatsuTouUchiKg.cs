/*
 * A nullable int SOKATSU_TOU_NO and a nullable decimal KINGAKU, the same int?/decimal? shape as
 * UdtReadToubetsuShukeiListRet.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtSokatsuTouUchiKg : KUserDataTypeBase
    {
        public int? SOKATSU_TOU_NO { get; set; }
        public decimal? KINGAKU { get; set; }
    }
}
