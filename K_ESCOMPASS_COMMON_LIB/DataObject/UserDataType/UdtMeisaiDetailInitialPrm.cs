/*
 * Parameter with BUKEN_NO, the long numbers MEISAI_NO, KARI_MEISAI_NO, OYA_MEISAI_NO and
 * KARI_OYA_MEISAI_NO, and MEISHO_CD, TEKIYO_CD, NAIGAI_KBN, BUI_CD and MAKER_CD.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMeisaiDetailInitialPrm : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? MEISAI_NO { get; set; }
        public long? KARI_MEISAI_NO { get; set; }
        public long? OYA_MEISAI_NO { get; set; }
        public long? KARI_OYA_MEISAI_NO { get; set; }
        public string MEISHO_CD { get; set; }
        public string TEKIYO_CD { get; set; }
        public int? NAIGAI_KBN { get; set; }
        public string BUI_CD { get; set; }
        public string MAKER_CD { get; set; }
        /// <summary>
        /// WITH_GAIBU is an int? rather than a bool, so it can hold any number or null.
        /// </summary>
        public int? WITH_GAIBU { get; set; }
    }
}
