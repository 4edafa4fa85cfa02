using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The estimate whose unit prices UpdateTanka renews
    public class UdtBukenTankaPrm : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
    }
}
