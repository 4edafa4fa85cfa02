/*
 * Holds a nullable DISP_NO with a SHOSHIKI_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtPrintSetei : KUserDataTypeBase
    {
        public int? DISP_NO { get; set; }
        public int? SHOSHIKI_NO { get; set; }
    }
}
