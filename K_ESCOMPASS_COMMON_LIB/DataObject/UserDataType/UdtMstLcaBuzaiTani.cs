/*
 * Holds the LCA_TANI string for an LCA_BUZAI_CD within an int VERSION_ID.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstLcaBuzaiTani : KUserDataTypeBase
    {
        public int? VERSION_ID { get; set; }
        public string LCA_BUZAI_CD { get; set; }
        public string LCA_TANI { get; set; }
    }
}
