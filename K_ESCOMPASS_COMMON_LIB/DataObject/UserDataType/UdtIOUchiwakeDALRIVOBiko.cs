using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Sent as JSON (WsUchiwakeData): a data contract like its base
    [DataContract]
    public class UdtIOUchiwakeDALRIVOBiko : UdtUchiwakeDALRIVOBiko
    {
    }
}
