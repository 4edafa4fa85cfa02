/*
 * Pairs an int SEDAI_NO with a BUBUN_NM string, both nullable.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstBubun : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public string BUBUN_NM { get; set; }
    }
}
