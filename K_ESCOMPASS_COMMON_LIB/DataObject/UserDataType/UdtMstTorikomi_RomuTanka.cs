namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The labour unit price master row that K0E0_MstRomuTanka reads and writes
    public class UdtMstTorikomi_RomuTanka : UdtMstRomuTanka
    {
    }
}
