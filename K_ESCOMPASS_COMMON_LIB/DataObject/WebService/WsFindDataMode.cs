namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsFindDataMode
    {
        public int? Update { get; set; }
    }
}
