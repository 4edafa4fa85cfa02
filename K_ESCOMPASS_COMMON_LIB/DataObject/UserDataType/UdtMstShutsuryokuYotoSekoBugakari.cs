/*
 * Holds a decimal BUGAKARI for each pair of YOTO_CD and SEKO_CD.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstShutsuryokuYotoSekoBugakari : KUserDataTypeBase
    {
        public string YOTO_CD { get; set; }
        public string SEKO_CD { get; set; }
        public decimal? BUGAKARI { get; set; }
    }
}
