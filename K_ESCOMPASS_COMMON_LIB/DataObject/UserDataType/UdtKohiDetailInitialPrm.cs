/*
 * Parameter carrying SHUMOKU_CD, KAMOKU_CD, NAIGAI_KBN, BUI_CD, BUKEN_NO and two detail numbers,
 * plus MEISHO_CD, TEKIYO_CD, YOTO_CD and SEKO_CD codes.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKohiDetailInitialPrm : KUserDataTypeBase
    {
        public string SHUMOKU_CD { get; set; }
        public string KAMOKU_CD { get; set; }
        public int? NAIGAI_KBN { get; set; }
        public string BUI_CD { get; set; }
        public int? BUKEN_NO { get; set; }
        public long? MEISAI_NO { get; set; }
        /// <summary>
        /// KARI_MEISAI_NO is a long separate from MEISAI_NO, so each can be set or null
        /// independently.
        /// </summary>
        public long? KARI_MEISAI_NO { get; set; }
        public string MEISHO_CD { get; set; }
        public string TEKIYO_CD { get; set; }
        public string YOTO_CD { get; set; }
        public string SEKO_CD { get; set; }
    }
}
