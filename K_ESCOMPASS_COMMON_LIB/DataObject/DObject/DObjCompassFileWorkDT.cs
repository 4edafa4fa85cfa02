/*
 * Flat serializable row with MeisaiNo and UchiwakeNo as long? identifiers and display, attribute
 * and kind codes as int?. It carries two unit prices, Tanka1 and Tanka2, with no rule here
 * relating them.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjCompassFileWorkDT
    {
        public long? MeisaiNo { get; set; }
        public long? UchiwakeNo { get; set; }
        public int? DispNo { get; set; }
        public int? ZokuseiKbn { get; set; }
        public int? ShubetsuKbn { get; set; }
        public string Meisho { get; set; }
        public string Kikaku { get; set; }
        public decimal? Suryo { get; set; }
        public string Tani { get; set; }
        public decimal? Tanka1 { get; set; }
        public decimal? Tanka2 { get; set; }
        public string Biko { get; set; }
    }
}
