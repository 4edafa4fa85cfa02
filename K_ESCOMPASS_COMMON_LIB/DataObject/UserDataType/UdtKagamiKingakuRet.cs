using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The amounts of an estimate's cover sheet, read by estimate number
    public class UdtKagamiKingakuRet : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
    }
}
