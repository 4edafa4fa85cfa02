namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The unit conversion master row that K0A0_MstTaniHenkan reads and writes
    public class UdtMstTorikomi_TaniHenkan : UdtMstTaniHenkan
    {
    }
}
