using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // WriteDatatorikomiII_AppendData types this table (上書き設定詳細型) as UdtIOBukenSeteiDetail; sent as JSON,
    // so it is a [DataContract] like its base, whose [DataMember] columns it carries
    [Serializable, DataContract]
    public class UdtUwagakiSeteiPrm : UdtIOBukenSeteiDetail
    {
    }
}
