using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The line of its kin UdtMeisaiDALRIVOBiko, which BinaryFormatter writes (H000_DataExport): each property needs [DataMember]
    [Serializable, DataContract]
    public class UdtDataTorikomiMeisaiDalrivoBiko : KUserDataTypeBase
    {
        [DataMember]
        public int? BUKEN_NO { get; set; }
        [DataMember]
        public long? MEISAI_NO { get; set; }
        [DataMember]
        public string SEKISAN_BIKO { get; set; }
    }
}
