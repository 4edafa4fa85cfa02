/*
 * Carries a nullable int BukenNo, a nullable long UchiwakeNo, two more nullable integers and one
 * UdtBukenInf; UchiwakeNo is long, so storing it in an int needs an explicit cast.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsChangeKaisoKbnPrm
    {
        public int? BukenNo { get; set; }
        public long? UchiwakeNo { get; set; }
        public int? KaisoKbn { get; set; }
        public int? Option_Cd { get; set; }
        public UdtBukenInf BukenInf { get; set; }
    }
}
