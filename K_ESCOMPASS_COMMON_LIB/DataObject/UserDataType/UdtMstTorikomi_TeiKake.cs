namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The fixed-rate master row that K0A0_MstTeiKakeritsu reads and writes (its generation goes apart, as TEIKAKE_SD here)
    public class UdtMstTorikomi_TeiKake : UdtMstTeiKakeritsu
    {
    }
}
