/*
 * Describes where one UCHIWAKE row sits. It holds BUKEN_NO, UCHIWAKE_NO, KARI_UCHIWAKE_NO,
 * OYA_UCHIWAKE_NO, KAISO_KBN, DISP_NO, its kubun values, SHUMOKU_CD and STATUS_KBN, plus nine
 * nullable flags.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOUchiwakeInf : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public int? KAISO_KBN { get; set; }
        public string UPDATE_CD { get; set; }
        public long? KARI_UCHIWAKE_NO { get; set; }
        /// <summary>
        /// OYA_UCHIWAKE_NO has the same long? type as UCHIWAKE_NO, so the two compare directly.
        /// </summary>
        public long? OYA_UCHIWAKE_NO { get; set; }
        public int? DISP_NO { get; set; }
        public int? UCHIWAKE_ZOKUSEI_KBN { get; set; }
        public int? UCHIWAKE_SHUBETSU_KBN { get; set; }
        /// <summary>
        /// Each flag from here on is a bool? and reads null when never set.
        /// </summary>
        public bool? KARAGYO_FLG { get; set; }
        public bool? SHOHIZEI_FLG { get; set; }
        public bool? GAICHU_FLG { get; set; }
        public bool? SLEEVE_UMU_FLG { get; set; }
        public bool? HOKYU_RT_UMU_FLG { get; set; }
        public bool? PRINT_AUTOKIGO_SKIP_FLG { get; set; }
        public bool? SAI_HIHYOJI_FLG { get; set; }
        public bool? KAIPAGE_FLG { get; set; }
        public bool? KIJUN_SU_DISP_FLG { get; set; }
        public string SHUMOKU_CD { get; set; }
        public int? STATUS_KBN { get; set; }
    }
}
