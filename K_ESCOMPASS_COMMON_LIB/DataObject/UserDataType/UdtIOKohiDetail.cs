using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Written by BinaryFormatter (H000_DataExport, as its Datateikyo row) and sent as JSON: each property needs [DataMember]
    [Serializable, DataContract]
    public class UdtIOKohiDetail : KUserDataTypeBase
    {
        [DataMember]
        public long? MEISAI_NO { get; set; }
        [DataMember]
        public int? MEISAI_KAI_DISP_FLG { get; set; }
        [DataMember]
        public int? MEISAI_INPUT_FLG { get; set; }
        [DataMember]
        public int? BUKEN_NO { get; set; }
    }
}
