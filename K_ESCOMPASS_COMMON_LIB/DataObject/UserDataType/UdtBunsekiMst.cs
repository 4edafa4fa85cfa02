/*
 * Pairs a nullable BUNSEKI_NO with its BUNSEKI_NM string on KUserDataTypeBase.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtBunsekiMst : KUserDataTypeBase
    {
        public int? BUNSEKI_NO { get; set; }
        public string BUNSEKI_NM { get; set; }
    }
}
