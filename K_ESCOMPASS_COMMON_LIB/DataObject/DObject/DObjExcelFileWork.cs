/*
 * Serializable row that mixes typed numbers with text: Kingaku and Tanka are decimal?, while
 * KingakuUe and TankaUe are strings. Nothing here converts between them.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjExcelFileWork
    {
        public string Biko { get; set; }
        public string Bui { get; set; }
        public int? DispNo { get; set; }
        public long? Kari_Meisai_No { get; set; }
        public long? Kari_Oya_Meisai_No { get; set; }
        public long? Kari_Uchiwake_No { get; set; }
        public int? Kei_Kbn { get; set; }
        public int? Kin_Uchi_Kbn { get; set; }
        public decimal? Kingaku { get; set; }
        public string KingakuUe { get; set; }
        /// <summary>
        /// MakerTeika and Teika are separate decimal? values; neither is computed from the other.
        /// </summary>
        public decimal? MakerTeika { get; set; }
        public string Meisho { get; set; }
        public string SekisanBiko { get; set; }
        public int? Shubetsu_Kbn { get; set; }
        public decimal? Suryo { get; set; }
        public string Tani { get; set; }
        public decimal? Tanka { get; set; }
        public string TankaUe { get; set; }
        public decimal? Teika { get; set; }
        /// <summary>
        /// Tekiyo1 to Tekiyo3 are three independent nullable strings, and none is required.
        /// </summary>
        public string Tekiyo1 { get; set; }
        public string Tekiyo2 { get; set; }
        public string Tekiyo3 { get; set; }
        public bool Tekiyo_Gyo_Flg { get; set; }
        public int? Zokusei_Kbn { get; set; }
    }
}
