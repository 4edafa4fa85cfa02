/*
 * Holds BukenNo and MasterKbn as int? values, each null when unset.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsReadSedaiNoPrm
    {
        public int? BukenNo { get; set; }
        public int? MasterKbn { get; set; }
    }
}
