/*
 * Holds a BANGO_TYPE_CD code with its BANGO_TYPE_NM name, keyed by an int BUKEN_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstBangoType : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string BANGO_TYPE_CD { get; set; }
        public string BANGO_TYPE_NM { get; set; }
    }
}
