namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The construction master row that K0A0_MstSeko reads and writes
    public class UdtMstTorikomi_Seko : UdtMstSeko
    {
    }
}
