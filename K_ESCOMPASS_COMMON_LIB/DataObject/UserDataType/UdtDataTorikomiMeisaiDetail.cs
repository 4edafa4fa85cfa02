/*
 * Holds one flat record of fifty-three properties on KUserDataTypeBase, with no logic. It contains
 * keys, quantities and prices with their formula strings and digit settings, and TORIKOMI_ texts
 * and codes. Every member is a string or a nullable value type, so a new instance is all null and
 * each caller decides what null means.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtDataTorikomiMeisaiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// MEISAI_NO and OYA_MEISAI_NO are both long?, and nothing here checks that OYA_MEISAI_NO
        /// matches any existing MEISAI_NO.
        /// </summary>
        public long? MEISAI_NO { get; set; }
        public int? TEKIYO_KAISHI_KBN { get; set; }
        public string BUI_NM { get; set; }
        public int? BUKEN_NO { get; set; }
        public int? DISP_NO { get; set; }
        public decimal? EXC_MAKER_TEIKA_KG { get; set; }
        /// <summary>
        /// GYO_ID_NO is a long? here, while DObjReuptakeExcelFileWork.GyoIdNo is a string, so
        /// moving a value between them needs a parse or a format.
        /// </summary>
        public long? GYO_ID_NO { get; set; }
        /// <summary>
        /// HAIJO_FLG and KANKEIGIRI_FLG are bool?, so unlike a plain bool they can be null as well
        /// as true or false.
        /// </summary>
        public bool? HAIJO_FLG { get; set; }
        public string HASU_CHOSEI_CD { get; set; }
        public decimal? HOKYU_RT { get; set; }
        public int? KAI_SHUBETSU_KBN { get; set; }
        public string KAMOKU_CD { get; set; }
        public bool? KANKEIGIRI_FLG { get; set; }
        public int? KEI_KBN { get; set; }
        public string KG_NM { get; set; }
        public string KIGO_NM { get; set; }
        public string MAKER_NM { get; set; }
        public string MEISAI_BIKO { get; set; }
        public string MEISAI_COMMENT { get; set; }
        public string MEISAI_COMMENT_2 { get; set; }
        public decimal? MEISAI_KG { get; set; }
        public int? MEISAI_KIN_UCHI_KBN { get; set; }
        public string MEISAI_NM { get; set; }
        public int? MEISAI_SHUBETSU_KBN { get; set; }
        /// <summary>
        /// MEISAI_SU and MEISAI_TN are decimal?, so multiplying them lifts nulls. For example, 2.5m
        /// * 1200m gives 3000.0m, but a null in either gives null.
        /// </summary>
        public decimal? MEISAI_SU { get; set; }
        public string MEISAI_SU_KEISANSHIKI { get; set; }
        public int? MEISAI_SU_MARUME_KBN { get; set; }
        public int? MEISAI_SU_MARUME_SHOSU_KETA_KBN { get; set; }
        public decimal? MEISAI_SU_RT { get; set; }
        public int? MEISAI_SU_SHOSU_KETA { get; set; }
        public int? MEISAI_SU_UCHI_KBN { get; set; }
        public decimal? MEISAI_TN { get; set; }
        public string MEISAI_TN_KEISANSHIKI { get; set; }
        public int? MEISAI_TN_SHOSU_KETA { get; set; }
        public int? MEISAI_ZOKUSEI_KBN { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public long? OYA_MEISAI_NO { get; set; }
        public decimal? SATEI_TN { get; set; }
        public decimal? SEKEI_SU { get; set; }
        public string TANI_NM { get; set; }
        public string TANKA_NM { get; set; }
        public decimal? TEIKA_KG { get; set; }
        public decimal? TEIKA_RT { get; set; }
        public decimal? TNKA_KAKE_RT { get; set; }
        public string TORIKOMI_BIKO_2 { get; set; }
        public string TORIKOMI_BIKO_3 { get; set; }
        public string TORIKOMI_GAIBU_BUZAI_CD { get; set; }
        public int? TORIKOMI_GAIBU_SYSTEM_KBN { get; set; }
        public string TORIKOMI_KOSU_SHUBETSU_CD { get; set; }
        public string TORIKOMI_TEI_KAKERITSU_CD { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public string USER_CODE1_TXT { get; set; }
        public decimal? TORIKOMI_BUGAKARI { get; set; }
    }
}
