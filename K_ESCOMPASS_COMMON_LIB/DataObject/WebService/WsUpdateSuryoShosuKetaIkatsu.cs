/*
 * Holds BukenNo, MotoTeiKbn and ShosuKeta as int? values, each null when unset.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUpdateSuryoShosuKetaIkatsu
    {
        public int? BukenNo { get; set; }
        public int? MotoTeiKbn { get; set; }
        public int? ShosuKeta { get; set; }
    }
}
