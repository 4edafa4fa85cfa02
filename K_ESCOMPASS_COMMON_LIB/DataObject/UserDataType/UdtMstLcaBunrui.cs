/*
 * Pairs VERSION_ID with BUI_BUNRUI_ID, both nullable ints.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstLcaBunrui : KUserDataTypeBase
    {
        public int? VERSION_ID { get; set; }
        public int? BUI_BUNRUI_ID { get; set; }
    }
}
