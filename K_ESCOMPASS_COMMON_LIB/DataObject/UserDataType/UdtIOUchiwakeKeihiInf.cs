using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Written by BinaryFormatter (H000_DataExport, as its Datateikyo row) and sent as JSON: each property needs [DataMember]
    [Serializable, DataContract]
    public class UdtIOUchiwakeKeihiInf : KUserDataTypeBase
    {
        [DataMember]
        public int? BUKEN_NO { get; set; }
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
        [DataMember]
        public int? KEIHI_SUB_DISP_SEQ2 { get; set; }
        [DataMember]
        public int? KEIHI_SUB_DISP_SEQ1 { get; set; }
    }
}
