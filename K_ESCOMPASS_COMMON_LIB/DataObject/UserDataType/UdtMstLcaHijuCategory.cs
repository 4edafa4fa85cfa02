/*
 * Holds VERSION_ID and HIJU_CATEGORY_ID, matching the columns of UdtMstLcaHiju.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstLcaHijuCategory : KUserDataTypeBase
    {
        public int? VERSION_ID { get; set; }
        public int? HIJU_CATEGORY_ID { get; set; }
    }
}
