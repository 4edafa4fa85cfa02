using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The code and name of the subject that ReadKamokuKensakuList finds
    public class UdtKamokuKensakuRet : KUserDataTypeBase
    {
        public string KAMOKU_CD { get; set; }
        public string KAMOKU_NM { get; set; }
    }
}
