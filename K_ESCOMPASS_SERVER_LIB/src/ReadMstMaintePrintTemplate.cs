/*
 * Names only the result row type, UdtMstPrintTemplate; no input parameter name is declared.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// This template read has no BUKEN_NO counterpart here.
    /// </summary>
    public static class ReadMstMaintePrintTemplate
    {
        // アウトプットの型設定
        /// <summary>
        /// アウトプットの型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstPrintTemplate);
    }
}
