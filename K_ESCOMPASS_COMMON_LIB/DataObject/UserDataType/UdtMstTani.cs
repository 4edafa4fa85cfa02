/*
 * Holds a TANI_CD with two names, TANI_NM and TANI_LANG2_NM, and two flags.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstTani : KUserDataTypeBase
    {
        public string TANI_CD { get; set; }
        public string TANI_NM { get; set; }
        public string TANI_LANG2_NM { get; set; }
        /// <summary>
        /// Both flags are bool?, so each can be true, false or null when unset.
        /// </summary>
        public bool? KEN_SHOSU_UMU_FLG { get; set; }
        public bool? SET_SHOSU_UMU_FLG { get; set; }
    }
}
