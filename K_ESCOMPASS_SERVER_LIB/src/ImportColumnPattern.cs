using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 取込列パターン用のパラメータクラス
    /// </summary>
    public static class ImportColumnPattern
    {

        /// <summary>
        /// 取込列パターンのパラメータ
        /// </summary>
        public const string PRM_COLUMN_PATTERN_TYPE = "UdtIOColumnPattern";

        /// <summary>
        /// 取込列パターンのパラメータ
        /// </summary>
        public const string PRM_COLUMN_PATTERN_HEADER_TYPE = "UdtIOColumnPatternHeader";

        /// <summary>
        /// 取込列パターンのパラメータ
        /// </summary>
        public const string PRM_COLUMN_PATTERN_DETAIL_TYPE = "UdtIOColumnPatternDetail";

        /// <summary>
        /// 取込列パターンのパラメータ
        /// </summary>
        public const string PRM_MST_KEISAN_PATTERN_LIST_TYPE = "UdtMstKeisanPattern";

        /// <summary>
        /// 取込列パターンのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_COLUMN_PATTERN = typeof(UdtIOColumnPattern);

        /// <summary>
        /// 取込列パターンのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_COLUMN_PATTERN_HEADER = typeof(UdtIOColumnPatternHeader);

        /// <summary>
        /// 取込列パターンのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_COLUMN_PATTERN_DETAIL = typeof(UdtIOColumnPatternDetail);

        /// <summary>
        /// 取込列パターンのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_MST_KEISAN_PATTERN_LIST = typeof(UdtMstKeisanPattern);


    }
}
