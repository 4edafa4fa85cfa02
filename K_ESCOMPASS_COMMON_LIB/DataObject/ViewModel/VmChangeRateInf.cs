/*
 * A plain settings object holding a BukenNo, FromMotoTeiKbn and ToMotoTeiKbn, a decimal
 * KanzanRate, and the ints ShosuKeta and MarumeKbn, all of them nullable.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmChangeRateInf
    {
        public int? BukenNo { get; set; }
        public int? FromMotoTeiKbn { get; set; }
        public int? ToMotoTeiKbn { get; set; }
        public decimal? KanzanRate { get; set; }
        public int? ShosuKeta { get; set; }
        public int? MarumeKbn { get; set; }
    }
}
