namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSimulationListKey
    {
    }
}
