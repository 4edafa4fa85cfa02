/*
 * Holds two nullable integers, BukenNo and KyouryokuGyoushaNo, each null until assigned.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsGyoushabetsuMeisaiListPrm
    {
        public int? BukenNo { get; set; }
        public int? KyouryokuGyoushaNo { get; set; }
    }
}
