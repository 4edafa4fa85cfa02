namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The count-kind master row that K0A0_MstKosuShubetsu reads and writes
    public class UdtMstTorikomi_KosuShubetsu : UdtMstKosuShubetsu
    {
    }
}
