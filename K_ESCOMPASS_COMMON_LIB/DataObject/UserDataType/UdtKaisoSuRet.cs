/*
 * Holds a single nullable int KAISO_SU, which is null when unset.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKaisoSuRet : KUserDataTypeBase
    {
        public int? KAISO_SU { get; set; }
    }
}
