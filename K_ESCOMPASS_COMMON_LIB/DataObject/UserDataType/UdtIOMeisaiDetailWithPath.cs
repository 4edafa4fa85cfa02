using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Its base is a [DataContract]: its own columns need [DataMember] to be sent
    [DataContract]
    public class UdtIOMeisaiDetailWithPath : UdtIOMeisaiDetail
    {
        [DataMember]
        public string UCHIWAKE_NM_PATH { get; set; }
        [DataMember]
        public string MEISAI_NM_PATH { get; set; }
    }
}
