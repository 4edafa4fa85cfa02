/*
 * Carries MOTO_TEI_KBN, the MEI_TN_KOTEI_FLG flag, and the rate, quantity and before and after
 * unit prices as nullable decimals.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKamokubetsuSimMeisaiListRet : KUserDataTypeBase
    {
        public int? MOTO_TEI_KBN { get; set; }
        public bool? MEI_TN_KOTEI_FLG { get; set; }
        public decimal? TN_HENKO_RT { get; set; }
        public decimal? AFTER_MEISAI_TN { get; set; }
        public decimal? MEISAI_SU { get; set; }
        public decimal? BEFORE_MEISAI_TN { get; set; }
    }
}
