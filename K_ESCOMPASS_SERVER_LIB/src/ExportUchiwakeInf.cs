using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Export_UchiwakeInf
    /// </summary>
    public static class ExportUchiwakeInf
    {
        /// <summary>
        /// 押出条件
        /// </summary>
        public const string PRM_BUKEN_CHUSHUTSU_JOKEN_TYPE = "UdtIOProjectBukenInf";
        
        /// <summary>
        /// 型 物件条件
        /// </summary>
        public static readonly Type TYPE_BUKEN_CHUSHUTSU_JOKEN = typeof(UdtIOProjectBukenInf);
        
        /// <summary>
        /// 内訳情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeInf);
    }

    /// <summary>
    /// ExportUchiwakeDetail
    /// </summary>
    public static class ExportUchiwakeDetail
    {
        /// <summary>
        /// 押出条件
        /// </summary>
        public const string PRM_BUKEN_CHUSHUTSU_JOKEN_TYPE = "UdtIOProjectBukenInf";

        /// <summary>
        /// 型 物件条件
        /// </summary>
        public static readonly Type TYPE_BUKEN_CHUSHUTSU_JOKEN = typeof(UdtIOProjectBukenInf);

        /// <summary>
        /// モード区分
        /// </summary>
        public static string PRM_MODE_KBN_INT = "MODE_KBN";

        /// <summary>
        /// 内訳明細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeDetail);
    }

    /// <summary>
    /// ExportUchiwakeTekiyo
    /// </summary>
    public static class ExportUchiwakeTekiyo
    {
        /// <summary>
        /// 押出条件
        /// </summary>
        public const string PRM_BUKEN_CHUSHUTSU_JOKEN_TYPE = "UdtIOProjectBukenInf";

        /// <summary>
        /// 型 物件条件
        /// </summary>
        public static readonly Type TYPE_BUKEN_CHUSHUTSU_JOKEN = typeof(UdtIOProjectBukenInf);

        /// <summary>
        /// 内訳摘要
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeTekiyo);
    }
}
