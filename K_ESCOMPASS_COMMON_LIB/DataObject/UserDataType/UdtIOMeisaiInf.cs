/*
 * Describes one MEISAI row and where it sits: its BUKEN_NO, NAIGAI_KBN, BUI, UCHIWAKE_NO, its own
 * numbers and its OYA numbers. It also carries its codes, kubun values, flags and USER_LAST_TS.
 * Every property is nullable, so an unset column reads as null rather than 0 or false.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOMeisaiInf : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? NAIGAI_KBN { get; set; }
        public string BUI_CD { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        /// <summary>
        /// MEISAI_NO and KARI_MEISAI_NO share the long? type of OYA_MEISAI_NO and
        /// OYA_KARI_MEISAI_NO, so each pair compares without conversion.
        /// </summary>
        public long? MEISAI_NO { get; set; }
        public long? KARI_MEISAI_NO { get; set; }
        public string UPDATE_CD { get; set; }
        public int? DISP_NO { get; set; }
        public string BUI_NM { get; set; }
        public string KAMOKU_CD { get; set; }
        public string MEISHO_CD { get; set; }
        public string TEKIYO_CD { get; set; }
        public string YOTO_CD { get; set; }
        public string SEKO_CD { get; set; }
        public long? OYA_MEISAI_NO { get; set; }
        public long? OYA_KARI_MEISAI_NO { get; set; }
        public string MAKER_CD { get; set; }
        public string KOKEI { get; set; }
        public DateTime? USER_LAST_TS { get; set; }
        public int? MEISAI_SHUBETSU_KBN { get; set; }
        public int? KAI_SHUBETSU_KBN { get; set; }
        public int? SOZAI_KIKI_KBN { get; set; }
        public int? MEISAI_KAI_DISP_FLG { get; set; }
        public int? MEISAI_INPUT_FLG { get; set; }
        public int? MEISAI_ZOKUSEI_KBN { get; set; }
        /// <summary>
        /// KARAGYO_FLG is a bool?, so it has three states: true, false, and null when unset.
        /// </summary>
        public bool? KARAGYO_FLG { get; set; }
    }
}
