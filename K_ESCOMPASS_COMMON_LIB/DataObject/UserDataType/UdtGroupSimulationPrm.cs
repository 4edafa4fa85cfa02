using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The row that ImportProjectBukenII_AppendData declares as UdtGroupSimulation; a data contract like its base
    [DataContract]
    public class UdtGroupSimulationPrm : UdtGroupSimulation
    {
    }
}
