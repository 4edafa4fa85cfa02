/*
 * Carries one set of values as plain settable properties with no logic. Apart from TekiyoGyoFlg,
 * every member is a string or a nullable number and starts null. Some names come in Ue/Shita
 * pairs, such as MeishoUe/MeishoShita and KikakuUe/KikakuShita, and these are separate properties.
 * A Tanka1 and a Tanka2 group each repeat a block of price fields.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjReuptakeExcelFileWork
    {
        public string Biko2 { get; set; }
        public string Biko3 { get; set; }
        public string BikoShita { get; set; }
        public decimal? Bugakari { get; set; }
        public string Bui { get; set; }
        public int? DispNo { get; set; }
        /// <summary>
        /// GyoIdNo is a string, unlike the long? MeisaiNo and UchiwakeNo. Comparing it with those
        /// numbers needs an explicit parse.
        /// </summary>
        public string GyoIdNo { get; set; }
        public int? KeiKbn { get; set; }
        public string Kigo { get; set; }
        public decimal? KijunTanka { get; set; }
        public string KikakuShita { get; set; }
        public string KikakuUe { get; set; }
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
        /// <summary>
        /// The Tanka1 group has nine properties. Tanka2 has only five, with no KikakuNm or MeisaiNm
        /// members, so copying one group onto the other must drop or handle those four.
        /// </summary>
        public string Tanka1Biko { get; set; }
        public decimal? Tanka1Kg { get; set; }
        public string Tanka1KikakuNmShita { get; set; }
        public string Tanka1KikakuNmUe { get; set; }
        public string Tanka1MeisaiNmShita { get; set; }
        public string Tanka1MeisaiNmUe { get; set; }
        public decimal? Tanka1Su { get; set; }
        public string Tanka1TaniNm { get; set; }
        public decimal? Tanka1Tanka { get; set; }
        public string Tanka2Biko { get; set; }
        public decimal? Tanka2Kg { get; set; }
        public decimal? Tanka2Su { get; set; }
        public string Tanka2TaniNm { get; set; }
        public decimal? Tanka2Tanka { get; set; }
        public decimal? TankaTeika { get; set; }
        public string TeiKakeritsuCd { get; set; }
        public decimal? Teika { get; set; }
        public bool TekiyoGyoFlg { get; set; }
        public long? UchiwakeNo { get; set; }
        public int? ZokuseiKbn { get; set; }
        public string ZokuseiStr { get; set; }
    }
}
