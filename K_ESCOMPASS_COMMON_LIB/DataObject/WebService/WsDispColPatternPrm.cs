/*
 * Holds two strings and four other values; GamenModeKbn is a plain int, so it reads 0 when not
 * sent, while ColPtnNo, SelectKbn and Option_Cd are nullable.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsDispColPatternPrm
    {
        public string LoginId { get; set; }
        public string GamenId { get; set; }
        public int GamenModeKbn { get; set; }
        public long? ColPtnNo { get; set; }
        public bool? SelectKbn { get; set; }
        public int? Option_Cd { get; set; }
    }
}
