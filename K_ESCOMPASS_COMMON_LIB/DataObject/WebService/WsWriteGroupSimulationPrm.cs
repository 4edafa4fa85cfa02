/*
 * Holds a UdtGroupSimulation list with nullable Mode, Target, InMotoTeiKbn and OutMotoTeiKbn
 * values; it has no logic, so unset members stay null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsWriteGroupSimulationPrm
    {
        public int? Mode { get; set; }
        public int? Target { get; set; }
        public int? InMotoTeiKbn { get; set; }
        public int? OutMotoTeiKbn { get; set; }
        public IEnumerable<UdtGroupSimulation> GroupSimulationList { get; set; }
    }
}
