/*
 * Adds no members to UdtReadUchiwakeTreeRet and gives its rows a type name of their own.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadBeshiOyaTreeRet : UdtReadUchiwakeTreeRet
    {
    }
}
