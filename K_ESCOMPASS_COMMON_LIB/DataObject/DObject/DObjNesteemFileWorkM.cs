/*
 * Carries thirty-three settable properties with no behaviour. Several come in D and U pairs, such
 * as SuryoD/SuryoU, TankaD/TankaU and KingakuD/KingakuU, plus their Rt and Shiki kin. The two
 * sides of a pair are set independently, so filling one never fills the other.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjNesteemFileWorkM
    {
        public string Bui { get; set; }
        public int? DispNo { get; set; }
        public string GenSuryoShikiD { get; set; }
        public string GenSuryoShikiU { get; set; }
        public string GenTankaShikiD { get; set; }
        public string GenTankaShikiU { get; set; }
        public string HasuChoseiCdD { get; set; }
        public int? KeiKbn { get; set; }
        public string Kikaku { get; set; }
        public int? KinUchiKbn { get; set; }
        /// <summary>
        /// Nullable decimals use lifted arithmetic. For example, 3m * 250m gives 750m, but if
        /// either operand is null the product is null, not zero.
        /// </summary>
        public decimal? KingakuD { get; set; }
        public decimal? KingakuU { get; set; }
        public string KomokuNm { get; set; }
        public int? MarumeKbnD { get; set; }
        public int? MarumeKetaKbnD { get; set; }
        public long? MeisaiNo { get; set; }
        public string Other1 { get; set; }
        public string Other2 { get; set; }
        public long? OyaMeisaiNo { get; set; }
        public int? ShubetsuKbn { get; set; }
        public decimal? SuryoD { get; set; }
        public decimal? SuryoRtD { get; set; }
        public decimal? SuryoRtU { get; set; }
        public decimal? SuryoU { get; set; }
        public string Tani { get; set; }
        public decimal? TankaD { get; set; }
        public decimal? TankaRtD { get; set; }
        public decimal? TankaRtU { get; set; }
        public decimal? TankaU { get; set; }
        public string TekiyoDowner { get; set; }
        /// <summary>
        /// This is the only member that cannot be null. It starts false, so it cannot record an
        /// unset state the way its nullable siblings can.
        /// </summary>
        public bool TekiyoGyoFlg { get; set; }
        public long? UchiwakeNo { get; set; }
        public int? ZokuseiKbn { get; set; }
    }
}
