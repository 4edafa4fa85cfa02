using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Written by BinaryFormatter (H000_DataExport) and sent as JSON: each property needs [DataMember]
    [Serializable, DataContract]
    public class UdtIOBukenSeteiDetail : KUserDataTypeBase
    {
        [DataMember]
        public int? BUKEN_NO { get; set; }
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }
    }
}
