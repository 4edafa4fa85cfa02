/*
 * Declares the same three class-name strings and three matching Types as ResetColumnPattern;
 * WriteKeisanPattern repeats them and adds a fourth pair. Each class keeps its own copies, so
 * renaming one of the three classes leaves every string set unchanged, while the typeof fields
 * stop compiling until they are updated.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteColumnPattern
    {
        #region パラメータ名称
        public const string PRM_COLUMN_PATTERN_TYPE = "UdtIOColumnPattern";
        public const string PRM_COLUMN_PATTERN_HEADER_TYPE = "UdtIOColumnPatternHeader";
        public const string PRM_COLUMN_PATTERN_DETAIL_TYPE = "UdtIOColumnPatternDetail";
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
        #endregion
    }
}
