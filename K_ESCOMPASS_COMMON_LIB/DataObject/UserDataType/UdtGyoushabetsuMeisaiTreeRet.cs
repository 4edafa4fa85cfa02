/*
 * Pairs a BUKEN_NO with a KYOURYOKU_GYOUSHA_NO and its KYOURYOKU_GYOUSHA_NM; all three start null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtGyoushabetsuMeisaiTreeRet : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? KYOURYOKU_GYOUSHA_NO { get; set; }
        public string KYOURYOKU_GYOUSHA_NM { get; set; }
    }
}
