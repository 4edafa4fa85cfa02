/*
 * Holds a SUCHI decimal for a SUCHI_CD code within an int CATEGORY_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstHanyoSuchi : KUserDataTypeBase
    {
        public int? CATEGORY_NO { get; set; }
        public string SUCHI_CD { get; set; }
        public decimal? SUCHI { get; set; }
    }
}
