/*
 * Holds a DISP_NO, a SELECT_FLG bool? that can be true, false or null, and a MOTO_TEI_KBN.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtPrintSeteiDetail : KUserDataTypeBase
    {
        public int? DISP_NO { get; set; }
        public bool? SELECT_FLG { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
    }
}
