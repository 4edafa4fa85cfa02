/*
 * Names only the result row type, UdtMstPrintSeteiDetail; no input parameter name is declared.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// ReadPrintSeteiDetail returns the same type but also takes BUKEN_NO.
    /// </summary>
    public static class ReadMstMaintePrintSeteiDetail
    {
        // アウトプットの型設定
        /// <summary>
        /// アウトプットの型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstPrintSeteiDetail);
    }
}
