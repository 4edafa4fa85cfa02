/*
 * Holds one string, SEARCH_MOJI, on the KUserDataTypeBase base.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeMeisaiSearchMoji : KUserDataTypeBase
    {
        public string SEARCH_MOJI { get; set; }
    }
}
