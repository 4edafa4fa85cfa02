/*
 * Carries BUKEN_NO plus both UCHIWAKE_NO and KARI_UCHIWAKE_NO, as UdtUchiwakeDispNo does, but
 * without DISP_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeInfInitialPrm : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public long? KARI_UCHIWAKE_NO { get; set; }
    }
}
