/*
 * Carries one set of values with no logic. Kari_Meisai_No, Kari_Oya_Meisai_No and Kari_Uchiwake_No
 * are independent long? values, and nothing here checks that they refer to one another.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjRibcFileWork
    {
        public string BIKO_NM { get; set; }
        /// <summary>
        /// Del_flg and Tekiyo_Gyo_Flg are plain bool and default to false; every other member can
        /// be null.
        /// </summary>
        public bool Del_flg { get; set; }
        public int? Disp_No { get; set; }
        public string KIKAKU_NM { get; set; }
        public string KIKAKU_NM_2 { get; set; }
        public string KIKAKU_NM_3 { get; set; }
        public decimal? KINGAKU { get; set; }
        public long? Kari_Meisai_No { get; set; }
        public long? Kari_Oya_Meisai_No { get; set; }
        public long? Kari_Uchiwake_No { get; set; }
        public int? Kei_Kbn { get; set; }
        public int? Kin_Uchi_Kbn { get; set; }
        public decimal? SURYO_SU { get; set; }
        public int? Shubetsu_Kbn { get; set; }
        public string TANI_NM { get; set; }
        public decimal? TANKA { get; set; }
        public bool Tekiyo_Gyo_Flg { get; set; }
        public string ZAIRYO_NM { get; set; }
        public int? Zokusei_Kbn { get; set; }
    }
}
