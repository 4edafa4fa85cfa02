/*
 * Holds a single nullable string key, MAKER_CD.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKeyMakerPrm : KUserDataTypeBase
    {
        public string MAKER_CD { get; set; }
    }
}
