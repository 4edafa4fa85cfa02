/*
 * Holds BUKEN_NO with its BUKEN_NM and TOU_CD strings on KUserDataTypeBase; all three start null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtBukenDALRIVOInf : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string BUKEN_NM { get; set; }
        public string TOU_CD { get; set; }
    }
}
