/*
 * Extends the three column-pattern name-and-Type pairs of WriteColumnPattern with a fourth for
 * UdtMstKeisanPattern. Each string equals the simple name of the Type field beside it; for
 * example, typeof(UdtMstKeisanPattern).Name yields UdtMstKeisanPattern, so the string can be
 * checked against the Type's Name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteKeisanPattern
    {
        #region パラメータ名称
        public const string PRM_COLUMN_PATTERN_TYPE = "UdtIOColumnPattern";
        public const string PRM_COLUMN_PATTERN_HEADER_TYPE = "UdtIOColumnPatternHeader";
        public const string PRM_COLUMN_PATTERN_DETAIL_TYPE = "UdtIOColumnPatternDetail";
        /// <summary>
        /// The constant name says LIST, but the value is the single class name UdtMstKeisanPattern.
        /// </summary>
        public const string PRM_MST_KEISAN_PATTERN_LIST_TYPE = "UdtMstKeisanPattern";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtIOColumnPattern)
        /// </summary>
        public static readonly Type TYPE_COLUMN_PATTERN = typeof(UdtIOColumnPattern);
        /// <summary>
        /// パラメータタイプ(UdtIOColumnPatternHeader)
        /// </summary>
        public static readonly Type TYPE_COLUMN_PATTERN_HEADER = typeof(UdtIOColumnPatternHeader);
        /// <summary>
        /// パラメータタイプ(UdtIOColumnPatternDetail)
        /// </summary>
        public static readonly Type TYPE_COLUMN_PATTERN_DETAIL = typeof(UdtIOColumnPatternDetail);
        /// <summary>
        /// パラメータタイプ(UdtMstKeisanPattern)
        /// </summary>
        public static readonly Type TYPE_MST_KEISAN_PATTERN_LIST = typeof(UdtMstKeisanPattern);
        #endregion
    }
}
