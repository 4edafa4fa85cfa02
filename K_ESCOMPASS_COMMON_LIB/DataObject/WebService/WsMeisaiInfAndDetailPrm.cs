/*
 * Holds a nullable int BUKEN_NO and three nullable long numbers, UCHIWAKE_NO, OYA_MEISAI_NO and
 * MEISAI_NO.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiInfAndDetailPrm
    {
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public long? OYA_MEISAI_NO { get; set; }
        public long? MEISAI_NO { get; set; }
    }
}
