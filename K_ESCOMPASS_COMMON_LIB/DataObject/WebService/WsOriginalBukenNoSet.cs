/*
 * Holds three int? numbers, OriginalBukenNo, NewBukenNo and ProjectNo; each is null when unset.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsOriginalBukenNoSet
    {
        public int? OriginalBukenNo { get; set; }
        public int? NewBukenNo { get; set; }
        public int? ProjectNo { get; set; }
    }
}
