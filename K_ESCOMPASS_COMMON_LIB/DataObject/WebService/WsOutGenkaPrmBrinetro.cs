/*
 * Carries BukenNo and MotoTeiKbn as int? values, each null when unset.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsOutGenkaPrmBrinetro
    {
        public int? BukenNo { get; set; }
        public int? MotoTeiKbn { get; set; }
    }
}
