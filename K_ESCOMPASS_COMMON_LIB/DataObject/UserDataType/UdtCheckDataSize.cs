using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The data size check, by its procedure's key
    public class UdtCheckDataSize : KUserDataTypeBase
    {
        public decimal? COMMENT_LIMIT { get; set; }
    }
}
