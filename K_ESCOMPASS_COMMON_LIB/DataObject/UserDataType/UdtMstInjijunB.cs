/*
 * Same KAMOKU_CD and INJI_JUN as UdtMstInjijun, keyed by BUKEN_NO instead of SEDAI_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstInjijunB : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string KAMOKU_CD { get; set; }
        public int? INJI_JUN { get; set; }
    }
}
