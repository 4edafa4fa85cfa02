using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Export_ProjectBukenPrmList
    /// </summary>
    public static class ReadProjectBukenPrmList
    {
        /// <summary>
        /// 型 プロジェクト情報
        /// </summary>
        public const string PRM_EXPORT_CHUSHUTSU_JOKEN_TYPE = "UdtIOProjectBukenInf";

        /// <summary>
        /// 型 プロジェクト情報
        /// </summary>
        public static readonly Type TYPE_EXPORT_CHUSHUTSU_JOKEN = typeof(UdtIOProjectBukenInf);

        /// <summary>
        /// プロジェクト情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOProjectBukenInf);
    }
}
