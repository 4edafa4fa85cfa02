namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The parts master row that K0A0_MstTorikomi.readMstShutsuryokuBuzai exports
    public class UdtMstTorikomi_Buzai : UdtMstShutsuryoku_Buzai
    {
    }
}
