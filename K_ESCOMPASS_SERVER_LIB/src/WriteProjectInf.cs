using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_PRJ_ProjectInf_Fill
    /// </summary>
    public static class WriteProjectInf
    {
        /// <summary>
        /// プロジェクト情報
        /// </summary>
        public const string PRM_PROJECT_INF_TYPE = "UdtProjectInf";
        /// <summary>
        /// Table-valued parameter name for the list of permitted users, passed alongside the
        /// project record under PRM_PROJECT_INF_TYPE. Changing this string breaks the binding to
        /// the stored procedure.
        /// </summary>
        public const string PRM_PERMITED_USER_TYPE = "UdtPermitedUserList";

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        public const string PRM_PROJECT_NO = "PROJECT_NO";
        /// <summary>
        /// 【Option】帳票区分コード
        /// </summary>
        public const string PRM_OPTION_CD = "OPTION_CD";

        /// <summary>
        /// 型 プロジェクト情報
        /// </summary>
        public static readonly Type TYPE_PROJECT_INF = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsIOProjectBuken);

        /// <summary>
        /// プロジェクト情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf);
    }

    /// <summary>
    /// SP_PRJ_ProjectInf_Fill
    /// </summary>
    public static class WriteProjectDALRIVOInf
    {
        /// <summary>
        /// プロジェクト情報
        /// </summary>
        public const string PRM_PROJECT_INF_TYPE = "UdtProjectDALRIVOInf";
        /// <summary>
        /// Same permitted-user list parameter as in WriteProjectInf. Only the project record
        /// parameter name differs between the two classes.
        /// </summary>
        public const string PRM_PERMITED_USER_TYPE = "UdtPermitedUserList";

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        public const string PRM_PROJECT_NO = "PROJECT_NO";
        /// <summary>
        /// 【Option】帳票区分コード
        /// </summary>
        public const string PRM_OPTION_CD = "OPTION_CD";

        /// <summary>
        /// 型 プロジェクト情報
        /// </summary>
        public static readonly Type TYPE_PROJECT_INF = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsIOProjectBuken);

        /// <summary>
        /// プロジェクト情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf);
    }
}
