namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The unit-consumption master row that K0C0_MstGentani reads and writes
    public class UdtMstTorikomi_Gentani : UdtMstGentani
    {
    }
}
