using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_PRJ_ProjectBuken_List, SP_PRJ_ProjectBukenDALRIVO_List
    /// </summary>
    public static class ReadProjectBukenList
    {
        /// <summary>
        /// プロジェクトNo
        /// </summary>
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";

        /// <summary>
        /// 帳票区分コード
        /// </summary>
        public const string PRM_OPTION_CD_INT = "OPTION_CD";

        /// <summary>
        /// 支店コード
        /// </summary>
        public const string PRM_SHITEN_CD_INT = "SHITEN_CD";

        /// <summary>
        /// プロジェクト情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOProjectBukenInf);
    }
}
