namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The breakdown detail row, as the DALRIVO read gives it
    public class UdtUchiwakeDetail_Brinetro : UdtUchiwakeDetail
    {
    }
}
