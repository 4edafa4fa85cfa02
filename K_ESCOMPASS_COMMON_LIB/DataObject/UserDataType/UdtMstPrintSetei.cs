/*
 * Print settings for a BUKEN_NO, held as nullable int codes for the inner footer, zero printing,
 * outer and inner line styles and header printing, plus SENTAKU_FLG and UPDATE_CD.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstPrintSetei : KUserDataTypeBase
    {
        /// <summary>
        /// Each of the three footer positions (LEFT, CENTER, RIGHT) has its own pair of codes, an
        /// INJI_KBN and a DETAIL_KBN.
        /// </summary>
        public int? UCHI_FOOTER_LEFT_INJI_KBN { get; set; }
        public int? UCHI_FOOTER_LEFT_DETAIL_KBN { get; set; }
        public int? UCHI_FOOTER_CENTER_INJI_KBN { get; set; }
        public int? UCHI_FOOTER_CENTER_DETAIL_KBN { get; set; }
        public int? UCHI_FOOTER_RIGHT_INJI_KBN { get; set; }
        public int? UCHI_FOOTER_RIGHT_DETAIL_KBN { get; set; }
        public int? SHOSUIKA_ZERO_INJI_KBN { get; set; }
        public int? SOTO_LINE_STYLE_KBN { get; set; }
        public int? UCHI_LINE_STYLE_KBN { get; set; }
        /// <summary>
        /// A bool?, so it has three states: true, false, or null when unset.
        /// </summary>
        public bool? SENTAKU_FLG { get; set; }
        public int? BUKEN_NO { get; set; }
        public string UPDATE_CD { get; set; }
        public int? HEADER_PRT_KBN { get; set; }
    }
}
