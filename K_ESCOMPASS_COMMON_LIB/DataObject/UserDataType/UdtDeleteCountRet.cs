/*
 * Holds one nullable int, DELETE_COUNT, where null is distinct from a count of zero.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtDeleteCountRet : KUserDataTypeBase
    {
        public int? DELETE_COUNT { get; set; }
    }
}
