/*
 * Holds a nullable int BukenNo, a nullable long UchiwakeNo and two nullable integers, MotoTeiKbn1
 * and MotoTeiKbn2.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsExcelrReuptake
    {
        public int? BukenNo { get; set; }
        public long? UchiwakeNo { get; set; }
        public int? MotoTeiKbn1 { get; set; }
        public int? MotoTeiKbn2 { get; set; }
    }
}
