/*
 * A single nullable int, PROJECT_NO, on the KUserDataTypeBase base.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtTotalShokeihi : KUserDataTypeBase
    {
        public int? PROJECT_NO { get; set; }
    }
}
