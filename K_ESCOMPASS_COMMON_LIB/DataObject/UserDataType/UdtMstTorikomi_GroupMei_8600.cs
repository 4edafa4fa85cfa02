namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The group-name row (category 8600) that K0A0_MstTeiKakeritsu.ReadGroupNmList reads for a fixed-rate generation
    public class UdtMstTorikomi_GroupMei_8600 : SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet
    {
    }
}
