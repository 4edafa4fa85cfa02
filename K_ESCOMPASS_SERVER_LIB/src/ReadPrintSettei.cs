/*
 * Pairs one input parameter name, BUKEN_NO, with UdtMstPrintSetei as the row type the results map
 * to.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// WritePrintSeteiIkatsu sends UdtMstPrintSetei back as an input.
    /// </summary>
    public static class ReadPrintSettei
    {
        #region プロシージャパラメータ

        /// <summary>
        /// INパラメータ名
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        // アウトプットの型設定
        /// <summary>
        /// アウトプットの型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstPrintSetei);

        #endregion
    }
}
