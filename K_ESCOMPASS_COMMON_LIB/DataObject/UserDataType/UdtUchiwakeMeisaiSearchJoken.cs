/*
 * A single string, JOKEN_SHITEI_INPUT, held as given, with no parsing here.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeMeisaiSearchJoken : KUserDataTypeBase
    {
        public string JOKEN_SHITEI_INPUT { get; set; }
    }
}
