namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The purpose master row that K0A0_MstYoto reads and writes
    public class UdtMstTorikomi_Yoto : UdtMstYoto
    {
    }
}
