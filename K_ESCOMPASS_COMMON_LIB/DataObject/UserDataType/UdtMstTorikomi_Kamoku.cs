namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The subject master row that K0E0_MstShumokuKamokuSaimoku reads and writes
    public class UdtMstTorikomi_Kamoku : UdtMstKamoku
    {
    }
}
