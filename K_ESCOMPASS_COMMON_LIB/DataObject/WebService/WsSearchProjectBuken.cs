namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSearchProjectBuken
    {
        public int? ProjectNo { get; set; }
        public int? OptionCode { get; set; }
    }
}
