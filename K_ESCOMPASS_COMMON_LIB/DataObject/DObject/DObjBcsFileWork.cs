/*
 * Carries one row's values as plain auto-properties with no logic, so defaults and checks belong
 * to whoever fills it. Strings stay null when unset and every number is nullable, so a blank cell
 * stays apart from zero.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// [Serializable] lets binary serialization copy the record; every property is a string, bool
    /// or nullable primitive, so the whole object qualifies.
    /// </summary>
    [Serializable]
    public class DObjBcsFileWork
    {
        public string BIKO_SHITA_NM { get; set; }
        public string BIKO_UE_NM { get; set; }
        public int? Disp_No { get; set; }
        public string GYOSHU_CD { get; set; }
        /// <summary>
        /// KAISO_NO1 to KAISO_NO7 are separate nullable ints; any of them can stay null instead of
        /// zero.
        /// </summary>
        public int? KAISO_NO1 { get; set; }
        public int? KAISO_NO2 { get; set; }
        public int? KAISO_NO3 { get; set; }
        public int? KAISO_NO4 { get; set; }
        public int? KAISO_NO5 { get; set; }
        public int? KAISO_NO6 { get; set; }
        public int? KAISO_NO7 { get; set; }
        public string KENSETSU_SHIKIZAI_CD { get; set; }
        public string KOSHO_NM { get; set; }
        public long? Kari_Meisai_No { get; set; }
        public long? Kari_Oya_Meisai_No { get; set; }
        public long? Kari_Uchiwake_No { get; set; }
        public int? Kei_Kbn { get; set; }
        public int? Kin_Uchi_Kbn { get; set; }
        /// <summary>
        /// decimal? keeps money and rates exact in base ten, and null keeps an unread value apart
        /// from 0.
        /// </summary>
        public decimal? Kingaku { get; set; }
        public string MEISHO_SHITA_NM { get; set; }
        public string MEISHO_UE_NM { get; set; }
        public string SEKEI_KIGO { get; set; }
        public string SHIYO_SHITA_NM { get; set; }
        public string SHIYO_UE_NM { get; set; }
        public int? SO_NO { get; set; }
        public decimal? SURYO_SU { get; set; }
        public int? Shubetsu_Kbn { get; set; }
        public decimal? TANKA_KAKERITSU { get; set; }
        public decimal? TANKA_TN { get; set; }
        public decimal? TEIKA { get; set; }
        /// <summary>
        /// This is the only non-nullable property, so a new instance reads false until set.
        /// </summary>
        public bool Tekiyo_Gyo_Flg { get; set; }
        public int? Zokusei_Kbn { get; set; }
    }
}
