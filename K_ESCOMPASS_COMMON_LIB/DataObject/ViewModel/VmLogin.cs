/*
 * Five plain string fields, LOGIN_ID, USER_PASS, OLD_PASSWORD, NEW_PASSWORD and
 * SHIKIBETSU_MOJIRETSU, kept as ordinary strings in memory.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmLogin
    {
        public string LOGIN_ID { get; set; }
        public string USER_PASS { get; set; }
        public string OLD_PASSWORD { get; set; }
        public string NEW_PASSWORD { get; set; }
        public string SHIKIBETSU_MOJIRETSU { get; set; }
    }
}
