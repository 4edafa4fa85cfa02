/*
 * Wraps a single WsWriteMitsumoriPrm, which is null until assigned.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiAddUp
    {
        public WsWriteMitsumoriPrm WsWriteMitsumoriPrm { get; set; }
    }
}
