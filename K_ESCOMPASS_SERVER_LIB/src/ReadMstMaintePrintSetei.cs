using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Mst_MaintePrintSetei_List
    /// </summary>
    public static class ReadMstMaintePrintSetei
    {

        /// <summary>
        /// 型 見積書印刷設定
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstPrintSetei);
    }
}
