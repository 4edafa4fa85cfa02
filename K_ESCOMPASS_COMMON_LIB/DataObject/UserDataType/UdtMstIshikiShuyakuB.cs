/*
 * Same pairing as UdtMstIshikiShuyaku, keyed by BUKEN_NO in place of SEDAI_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstIshikiShuyakuB : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string ISHIKI_CD { get; set; }
        public string SHUYAKU_ISHIKI_CD { get; set; }
    }
}
