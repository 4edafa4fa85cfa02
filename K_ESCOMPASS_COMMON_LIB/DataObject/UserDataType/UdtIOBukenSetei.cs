/*
 * Groups five name strings (SHOSHOKEI_NM, KEI_NM, GOKEI_NM, KAIKEI_NM, SOKEI_NM) with a
 * SHITAMI_HASU_CHOSEI_CD code and a BUKEN_NO in one row. Every member may be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOBukenSetei : KUserDataTypeBase
    {
        public string SHOSHOKEI_NM { get; set; }
        public string KEI_NM { get; set; }
        public string GOKEI_NM { get; set; }
        public string KAIKEI_NM { get; set; }
        public string SOKEI_NM { get; set; }
        public string SHITAMI_HASU_CHOSEI_CD { get; set; }
        public int? BUKEN_NO { get; set; }
    }
}
