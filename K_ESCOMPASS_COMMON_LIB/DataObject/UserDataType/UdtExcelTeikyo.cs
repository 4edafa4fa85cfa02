/*
 * Pairs EXCEL_TEIKYO_NO with a bool? MITSUMORISHO_FLG that can also be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtExcelTeikyo : KUserDataTypeBase
    {
        public int? EXCEL_TEIKYO_NO { get; set; }
        public bool? MITSUMORISHO_FLG { get; set; }
    }
}
