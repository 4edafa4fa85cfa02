using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Sent as JSON (WsMeisaiData): a data contract like its base
    [DataContract]
    public class UdtIOMeisaiDALRIVOBiko : UdtMeisaiDALRIVOBiko
    {
    }
}
