using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // A spreadsheet import setting: its number (answered as EXCEL_TEIKYO_NO when it is written) and ReadExcelTorikomiList's VER3_FLG
    public class UdtExcelTorikomi : KUserDataTypeBase
    {
        public int? EXCEL_TEIKYO_NO { get; set; }
        public bool? VER3_FLG { get; set; }
    }
}
