/*
 * Has the same LOGIN_ID, GAMEN_ID and GAMEN_MODE_KBN as the detail row, plus COL_1_ID and
 * COL_2_ID. It has no COLUMN_PATTERN_NO or COL_3_ID.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOColumnPatternHeader : KUserDataTypeBase
    {
        public string LOGIN_ID { get; set; }
        public string GAMEN_ID { get; set; }
        public int? GAMEN_MODE_KBN { get; set; }
        public string COL_1_ID { get; set; }
        public string COL_2_ID { get; set; }
    }
}
