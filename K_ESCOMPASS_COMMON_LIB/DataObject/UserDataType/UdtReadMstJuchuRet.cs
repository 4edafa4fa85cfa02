using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // An order of the order master, by its order number (as the estimate search names it)
    public class UdtReadMstJuchuRet : KUserDataTypeBase
    {
        public string JUCHUBANGO_OYA { get; set; }
        public string JUCHUBANGO_EDA { get; set; }
    }
}
