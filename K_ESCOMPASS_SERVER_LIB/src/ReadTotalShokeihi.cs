using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_TotalShokeihi
    /// </summary>
    public static class ReadTotalShokeihi
    {

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";

        /// <summary>
        /// 諸経費合計
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtTotalShokeihi);
    }
}
