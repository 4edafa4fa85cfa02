/*
 * Holds one nullable int, COMMENT_COLOR, on KUserDataTypeBase.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtCommentColor : KUserDataTypeBase
    {
        public int? COMMENT_COLOR { get; set; }
    }
}
