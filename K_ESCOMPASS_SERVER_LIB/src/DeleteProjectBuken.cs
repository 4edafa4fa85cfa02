using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_PRJ_ProjectBuken_Delete
    /// </summary>
    public static class DeleteProjectBuken
    {
        /// <summary>
        /// 帳票区分コード
        /// </summary>
        public const string PRM_OPTION_CD_INT = "OPTION_CD";

        /// <summary>
        /// 支店コード
        /// </summary>
        public const string PRM_SHITEN_CD_INT = "SHITEN_CD";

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
