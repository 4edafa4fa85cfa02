/*
 * Pairs VERSION_ID with BUZAI_CATEGORY_ID, both nullable ints.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstLcaBuzaiCategory : KUserDataTypeBase
    {
        public int? VERSION_ID { get; set; }
        public int? BUZAI_CATEGORY_ID { get; set; }
    }
}
