using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Written by BinaryFormatter (H000_DataExport) and sent as JSON (WsProjectBukenImport): a data contract like its base
    [Serializable, DataContract]
    public class UdtMeisaiDALRIVOBiko : UdtDataTorikomiMeisaiDalrivoBiko
    {
    }
}
