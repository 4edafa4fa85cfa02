/*
 * Holds a TOU_NO and its TOU_NM within a nullable BUKEN_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstTou : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? TOU_NO { get; set; }
        public string TOU_NM { get; set; }
    }
}
