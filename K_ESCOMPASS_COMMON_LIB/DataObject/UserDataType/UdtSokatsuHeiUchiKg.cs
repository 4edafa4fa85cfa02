/*
 * BUKEN_NO as a nullable int beside KINGAKU as a nullable decimal.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtSokatsuHeiUchiKg : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public decimal? KINGAKU { get; set; }
    }
}
