/*
 * Two nullable decimals, TOTAL_SHOKEIHI and RT, with no link kept between them here.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtTotalShokeihiAndRT : KUserDataTypeBase
    {
        public decimal? TOTAL_SHOKEIHI { get; set; }
        public decimal? RT { get; set; }
    }
}
