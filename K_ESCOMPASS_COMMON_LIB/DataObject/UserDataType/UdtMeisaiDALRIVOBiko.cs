using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Written by BinaryFormatter (H000_DataExport) and sent as JSON: each property needs [DataMember].
    // The columns of D000's UdtDataTorikomiMeisaiDalrivoBiko, which is not [Serializable], so not derived from.
    [Serializable, DataContract]
    public class UdtMeisaiDALRIVOBiko : KUserDataTypeBase
    {
        [DataMember]
        public int? BUKEN_NO { get; set; }
        [DataMember]
        public long? MEISAI_NO { get; set; }
        [DataMember]
        public string SEKISAN_BIKO { get; set; }
    }
}
