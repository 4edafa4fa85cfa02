/*
 * Holds one nullable int, EXCEL_TEIKYO_NO, on KUserDataTypeBase.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtExcelSeteiNoRet : KUserDataTypeBase
    {
        public int? EXCEL_TEIKYO_NO { get; set; }
    }
}
