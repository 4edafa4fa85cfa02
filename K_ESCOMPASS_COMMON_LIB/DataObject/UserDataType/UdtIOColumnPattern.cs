/*
 * Identifies one column pattern by LOGIN_ID, GAMEN_ID, GAMEN_MODE_KBN and a long
 * COLUMN_PATTERN_NO. All four may be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOColumnPattern : KUserDataTypeBase
    {
        public string LOGIN_ID { get; set; }
        public string GAMEN_ID { get; set; }
        public int? GAMEN_MODE_KBN { get; set; }
        public long? COLUMN_PATTERN_NO { get; set; }
    }
}
