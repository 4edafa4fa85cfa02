/*
 * Holds a nullable int BukenNo, a nullable long UchiwakeNo, a HasuChoseiCode string and a nullable
 * MotoTeiKbn.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsGenkaisoIkatsuNebikiKeisan
    {
        public int? BukenNo { get; set; }
        public long? UchiwakeNo { get; set; }
        public string HasuChoseiCode { get; set; }
        public int? MotoTeiKbn { get; set; }
    }
}
