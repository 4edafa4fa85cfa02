/*
 * Holds a nullable BUKEN_NO and a HYOSHI_NM string. Either one may be left unset.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtHyoshiCreatePrm : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string HYOSHI_NM { get; set; }
    }
}
