/*
 * Holds bukenNo and two int? kaiso keys, each null when unset.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSimulationTreeKey
    {
        public int? bukenNo { get; set; }
        public int? kaisoKey1 { get; set; }
        public int? kaisoKey2 { get; set; }
    }
}
