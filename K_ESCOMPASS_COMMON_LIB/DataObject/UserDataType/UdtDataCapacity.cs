using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The free disk capacity that ReadHDDVolume answers (no key: the one column its name states)
    public class UdtDataCapacity : KUserDataTypeBase
    {
        public long? DATA_CAPACITY { get; set; }
    }
}
