/*
 * Holds a mode and three keys; bukkenNo is int?, while uchiwakeNo and meisaiNo are long?.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSimulationListKey
    {
        public int? mode { get; set; }
        public int? bukkenNo { get; set; }
        public long? uchiwakeNo { get; set; }
        public long? meisaiNo { get; set; }
    }
}
