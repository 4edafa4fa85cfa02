/*
 * Holds a single nullable TEMPLATE_NO as the only member of its own.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstPrintTemplate : KUserDataTypeBase
    {
        public int? TEMPLATE_NO { get; set; }
    }
}
