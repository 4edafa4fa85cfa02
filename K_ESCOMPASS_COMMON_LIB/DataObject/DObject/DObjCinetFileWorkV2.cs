/*
 * Has the same shape as DObjCinetFileWorkV1, except that CIN_1213, CIN_1214 and CIN_1251 are each
 * split into _1 and _2 string properties. The numeric, code and link properties keep the same
 * names and types.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjCinetFileWorkV2
    {
        /// <summary>
        /// Nothing here joins or splits the _1 and _2 parts, so any conversion to or from V1 has to
        /// choose how the text is divided.
        /// </summary>
        public string CIN_1213_HINMEI_NM_1 { get; set; }
        public string CIN_1213_HINMEI_NM_2 { get; set; }
        public string CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1 { get; set; }
        public string CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2 { get; set; }
        public decimal? CIN_1218_MEISAI_SU { get; set; }
        public decimal? CIN_1222_TANKA { get; set; }
        public decimal? CIN_1223_MEISAI_KG { get; set; }
        public string CIN_1251_MEISAIBETSU_BIKO_1 { get; set; }
        public string CIN_1251_MEISAIBETSU_BIKO_2 { get; set; }
        public string CIN_1279_KENSETSU_SHIKIZAI_CD { get; set; }
        public decimal? CIN_1292_TEIKA { get; set; }
        /// <summary>
        /// Disp_No and the Kari_ numbers stay nullable, so a row can lack them without falling back
        /// to 0.
        /// </summary>
        public int? Disp_No { get; set; }
        public long? Kari_Meisai_No { get; set; }
        public long? Kari_Oya_Meisai_No { get; set; }
        public long? Kari_Uchiwake_No { get; set; }
        public int? Kei_Kbn { get; set; }
        public int? Shubetsu_Kbn { get; set; }
        public bool Tekiyo_Gyo_Flg { get; set; }
        public int? Zokusei_Kbn { get; set; }
        public string CIN_1219_MEISAI_SU_TANI { get; set; }
    }
}
