using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Read by BinaryFormatter (D000_DataImport) and sent as JSON: each property needs [DataMember]
    [Serializable, DataContract]
    public class UdtDataTorikomiUchiwakeTekiyo : KUserDataTypeBase
    {
        [DataMember]
        public int? BUKEN_NO { get; set; }
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
        [DataMember]
        public int? DISP_NO { get; set; }
        [DataMember]
        public string TEKIYO_NM { get; set; }
    }
}
