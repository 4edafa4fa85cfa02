using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A subject and the budget item it converts to
    public class UdtMstYosanKamokuHenkan : KUserDataTypeBase
    {
        public string KAMOKU_CD { get; set; }
        public string YOSAN_KOMOKU_CD { get; set; }
    }
}
