using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_PRJ_ProjectInf_Select
    /// </summary>
    public static class ReadProjectInf
    {
        /// <summary>
        /// プロジェクトNo
        /// </summary>
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";

        /// <summary>
        /// 【Option】帳票区分コード
        /// </summary>
        public const string OPTION_CD = "OPTION_CD";

        /// <summary>
        /// 支店コード
        /// </summary>
        public const string SHITEN_CD = "SHITEN_CD";

        /// <summary>
        /// 型 プロジェクト情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtProjectInf);
    }
}
