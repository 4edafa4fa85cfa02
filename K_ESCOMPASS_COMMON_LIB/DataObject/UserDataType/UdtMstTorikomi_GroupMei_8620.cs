namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The group-name row of category 8620: the same row as UdtMstTorikomi_GroupMei_8600
    public class UdtMstTorikomi_GroupMei_8620 : UdtMstTorikomi_GroupMei_8600
    {
    }
}
