/*
 * Wraps one nullable BukenNo, which is null until set.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMitsumoriInitializePrm
    {
        public int? BukenNo { get; set; }
    }
}
