using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstSedai : KUserDataTypeBase
    {
        public DateTime? UPDATE_DT { get; set; }
    }
}
