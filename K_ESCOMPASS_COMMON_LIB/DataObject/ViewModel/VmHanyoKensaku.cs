/*
 * Pairs one UdtIOMeisaiInf with one UdtMyJoken; both references start as null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmHanyoKensaku
    {
        public UdtIOMeisaiInf MeisaiInf { get; set; }
        public UdtMyJoken MyJoken { get; set; }
    }
}
