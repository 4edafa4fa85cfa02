/*
 * LCA settings for one detail line: the LCA part code and name, unit, BUI and thickness, with
 * MEISAI_NM and TANI_NM, plus LCA_TAISHO and IS_DUMMY_ROW flags.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtOneClickLCASetting : KUserDataTypeBase
    {
        public string LCA_BUZAI_NM { get; set; }
        public string LCA_BUZAI_CD { get; set; }
        public string LCA_TANI { get; set; }
        public string UPDATE_CD { get; set; }
        public string LCA_BUI { get; set; }
        /// <summary>
        /// The unit and the thickness each appear twice, once as read (LCA_TANI, LCA_ATSU) and once
        /// as a _HENKO value.
        /// </summary>
        public string LCA_TANI_HENKO { get; set; }
        public decimal? LCA_ATSU { get; set; }
        public decimal? LCA_ATSU_HENKO { get; set; }
        /// <summary>
        /// Held as a string, unlike the decimal thickness values.
        /// </summary>
        public string LCA_TANI_KANSAN_KEISU { get; set; }
        public bool? LCA_TAISHO { get; set; }
        public bool? IS_DUMMY_ROW { get; set; }
        public string MEISAI_NM { get; set; }
        public string TANI_NM { get; set; }
    }
}
