/*
 * Carries fifteen settable properties and no logic. The numbers are nullable, so an unset Suryo,
 * Tanka or Kingaku reads as null rather than zero.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjSetsubiExcelFileWork
    {
        public string Biko { get; set; }
        public int? DispNo { get; set; }
        public string Kamoku { get; set; }
        public string Kikaku { get; set; }
        public int? KinUchiKbn { get; set; }
        public decimal? Kingaku { get; set; }
        public long? MeisaiNo { get; set; }
        public string Meisho { get; set; }
        public int? ShubetsuKbn { get; set; }
        public decimal? Suryo { get; set; }
        public string Tani { get; set; }
        public decimal? Tanka { get; set; }
        /// <summary>
        /// This is the only non-nullable member, and it defaults to false.
        /// </summary>
        public bool TekiyoGyoFlg { get; set; }
        public long? UchiwakeNo { get; set; }
        public int? ZokuseiKbn { get; set; }
    }
}
