using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The code and name of the detail subject that ReadSaimokuKensakuList finds
    public class UdtSaimokuKensakuRet : KUserDataTypeBase
    {
        public string SAIMOKU_CD { get; set; }
        public string SAIMOKU_NM { get; set; }
    }
}
