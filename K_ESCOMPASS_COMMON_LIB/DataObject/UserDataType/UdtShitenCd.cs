/*
 * A single string column, SHITEN_CD, on the KUserDataTypeBase base.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtShitenCd : KUserDataTypeBase
    {
        public string SHITEN_CD { get; set; }
    }
}
