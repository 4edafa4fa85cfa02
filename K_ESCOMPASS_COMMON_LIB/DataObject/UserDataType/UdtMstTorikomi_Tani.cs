namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The unit master row that K0A0_MstTani reads and writes
    public class UdtMstTorikomi_Tani : UdtMstTani
    {
    }
}
