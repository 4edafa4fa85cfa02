namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The purpose/construction surcharge row that K0A0_MstTorikomi.readMstShutsuryokuYose exports
    public class UdtMstTorikomi_YotoSekoBugaKari : UdtMstShutsuryokuYotoSekoBugakari
    {
    }
}
