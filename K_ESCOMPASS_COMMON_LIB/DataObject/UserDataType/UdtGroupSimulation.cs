using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Written by BinaryFormatter (H000_DataExport) and sent as JSON: each property needs [DataMember]
    [Serializable, DataContract]
    public class UdtGroupSimulation : KUserDataTypeBase
    {
        [DataMember]
        public int? BUKEN_NO { get; set; }
        [DataMember]
        public long? MEISAI_NO { get; set; }
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
