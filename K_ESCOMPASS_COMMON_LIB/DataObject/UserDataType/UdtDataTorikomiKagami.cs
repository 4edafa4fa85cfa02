namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The cover sheet row of an imported estimate
    public class UdtDataTorikomiKagami : UdtKagami
    {
    }
}
