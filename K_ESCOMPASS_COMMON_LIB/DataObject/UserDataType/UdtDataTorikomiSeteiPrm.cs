/*
 * Holds two bool? switches, DATA_KEISHIKI, a BUKEN_NO and a decimal VERSION. Because the switches
 * are nullable, each can be true, false or null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtDataTorikomiSeteiPrm : KUserDataTypeBase
    {
        public bool? BUI_FLG { get; set; }
        public int? BUKEN_NO { get; set; }
        public bool? COMMENT2_SONOTA1 { get; set; }
        public int? DATA_KEISHIKI { get; set; }
        public decimal? VERSION { get; set; }
    }
}
