/*
 * Holds a nullable BukenNo and a bool? HaitaModeKbn, which can be true, false or unset.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsChangeKamokubetsuModePrm
    {
        public int? BukenNo { get; set; }
        public bool? HaitaModeKbn { get; set; }
    }
}
