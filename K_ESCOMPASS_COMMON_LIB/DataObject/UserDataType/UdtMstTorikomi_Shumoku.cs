namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The kind master row that K0E0_MstShumokuKamokuSaimoku reads and writes
    public class UdtMstTorikomi_Shumoku : UdtMstShumoku
    {
    }
}
