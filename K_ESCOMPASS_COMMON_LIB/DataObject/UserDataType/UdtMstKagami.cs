using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The cover sheet row (C031 reads an estimate's own with ReadKagami, C062 imports it as UdtKagami);
    // its base is a [DataContract]: its own columns need [DataMember] to be sent
    [DataContract]
    public class UdtMstKagami : UdtKagami
    {
        [DataMember]
        public int? BUKEN_NO { get; set; }
    }
}
