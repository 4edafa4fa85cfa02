/*
 * Carries one row keyed by BUKEN_NO, SHUMOKU_CD and KAMOKU_CD, with MOTO_TEI_KBN, a flag, and a
 * rate and an amount as decimals.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKamokubetsuShukeiListRet : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string SHUMOKU_CD { get; set; }
        public string KAMOKU_CD { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        /// <summary>
        /// Nullable bool, so a row can hold true, false or no value at all.
        /// </summary>
        public bool? UCHI_TN_KOTEI_FLG { get; set; }
        public decimal? TN_HENKO_RT { get; set; }
        public decimal? SHUKEI_KG { get; set; }
    }
}
