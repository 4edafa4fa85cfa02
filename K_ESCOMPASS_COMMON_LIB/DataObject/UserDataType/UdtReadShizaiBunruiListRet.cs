/*
 * Holds a decimal KINGAKU for one int SHUKEI_KEY.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadShizaiBunruiListRet : KUserDataTypeBase
    {
        public int? SHUKEI_KEY { get; set; }
        public decimal? KINGAKU { get; set; }
    }
}
