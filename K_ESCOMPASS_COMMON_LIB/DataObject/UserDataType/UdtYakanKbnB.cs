/*
 * BUKEN_NO and YAKAN_KBN as nullable ints, with YAKAN_KBN_NM as the string beside them.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtYakanKbnB : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? YAKAN_KBN { get; set; }
        public string YAKAN_KBN_NM { get; set; }
    }
}
