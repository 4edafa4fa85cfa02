/*
 * Pairs KEISAN_PATTERN_CD with its KEISAN_PATTERN_NM name string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstKeisanPattern : KUserDataTypeBase
    {
        public string KEISAN_PATTERN_CD { get; set; }
        public string KEISAN_PATTERN_NM { get; set; }
    }
}
