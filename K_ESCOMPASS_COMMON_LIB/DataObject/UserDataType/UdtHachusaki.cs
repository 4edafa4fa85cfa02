/*
 * Holds a single HACHUSAKI_CD string on KUserDataTypeBase.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtHachusaki : KUserDataTypeBase
    {
        public string HACHUSAKI_CD { get; set; }
    }
}
