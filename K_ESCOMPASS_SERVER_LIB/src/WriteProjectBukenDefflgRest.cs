using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_WriteProjectBukenDelflgRest
    /// </summary>
    public static class WriteProjectBukenDefflgRest
    {
        /// <summary>
        /// パラメーターにプロジェクト物件情報
        /// </summary>
        public const string PRM_IO_PROJECT_BUKEN_INF_TYPE = "UdtIOProjectBukenInf";

        /// <summary>
        /// 型プロジェクト物件情報
        /// </summary>
        public static readonly Type TYPE_IO_PROJECT_BUKEN_INF = typeof(UdtIOProjectBukenInf);
    }
}
