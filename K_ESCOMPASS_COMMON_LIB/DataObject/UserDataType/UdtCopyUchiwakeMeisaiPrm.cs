/*
 * Carries two IN_ members, BUKEN_NO as int and MEISAI_NO as long, and three long OUT_ numbers; all
 * five start null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtCopyUchiwakeMeisaiPrm : KUserDataTypeBase
    {
        public int? IN_BUKEN_NO { get; set; }
        public long? OUT_OYA_UCHIWAKE_NO { get; set; }
        public long? OUT_MEISAI_NO { get; set; }
        public long? OUT_OYA_MEISAI_NO { get; set; }
        public long? IN_MEISAI_NO { get; set; }
    }
}
