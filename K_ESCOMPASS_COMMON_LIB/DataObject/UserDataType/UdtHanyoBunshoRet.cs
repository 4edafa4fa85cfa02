/*
 * Pairs a BUNSHO text with a nullable BUNSHO_SHUBETSU_KBN. Either one can stay unset.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtHanyoBunshoRet : KUserDataTypeBase
    {
        public int? BUNSHO_SHUBETSU_KBN { get; set; }
        public string BUNSHO { get; set; }
    }
}
