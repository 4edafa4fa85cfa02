namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The outline-analysis master row that K0C0_MstBukenGaiyoBunseki reads and writes
    public class UdtMstTorikomi_BukenGaiyoBunseki : UdtMstGaiyoBunsekiJoho
    {
    }
}
