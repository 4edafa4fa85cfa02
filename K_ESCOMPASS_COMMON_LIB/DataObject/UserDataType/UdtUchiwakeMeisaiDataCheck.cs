/*
 * Wraps one nullable int, DATACHECK_KBN, on KUserDataTypeBase.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeMeisaiDataCheck : KUserDataTypeBase
    {
        public int? DATACHECK_KBN { get; set; }
    }
}
