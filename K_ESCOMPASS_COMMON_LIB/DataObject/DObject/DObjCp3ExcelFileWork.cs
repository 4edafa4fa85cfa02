/*
 * Serializable row with PascalCase names. It pairs text fields ending in Ue and Shita (Meisho,
 * Kikaku, Biko) and adds Biko2 and Biko3, the amounts, and MeisaiNo and UchiwakeNo as long?.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjCp3ExcelFileWork
    {
        public string Biko2 { get; set; }
        public string Biko3 { get; set; }
        public string BikoShita { get; set; }
        public string BikoUe { get; set; }
        public decimal? Bugakari { get; set; }
        public string Bui { get; set; }
        public int? DispNo { get; set; }
        public int? KeiKbn { get; set; }
        public string Kigo { get; set; }
        public string KikakuShita { get; set; }
        public string KikakuUe { get; set; }
        /// <summary>
        /// KinUchiKbn, ZokuseiKbn, KeiKbn and ShubetsuKbn are raw int?, not enums, so comparing 3
        /// with UCHIWAKE_KIN_UCHI_KBN.KAISOGO_SENYO needs a cast.
        /// </summary>
        public int? KinUchiKbn { get; set; }
        public decimal? Kingaku { get; set; }
        public string KohiShubetsu { get; set; }
        public long? MeisaiNo { get; set; }
        public string MeishoShita { get; set; }
        public string MeishoUe { get; set; }
        public int? ShubetsuKbn { get; set; }
        public decimal? Suryo { get; set; }
        public string Tani { get; set; }
        public decimal? Tanka { get; set; }
        public string TeiKakeritsuCd { get; set; }
        public decimal? Teika { get; set; }
        /// <summary>
        /// Only non-nullable member, so it defaults to false.
        /// </summary>
        public bool TekiyoGyoFlg { get; set; }
        public long? UchiwakeNo { get; set; }
        public int? ZokuseiKbn { get; set; }
    }
}
