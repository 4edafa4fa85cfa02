/*
 * Names three parameters whose values are class names and pairs each with a Type field of that
 * class, so PRM_COLUMN_PATTERN_TYPE equals TYPE_COLUMN_PATTERN.Name, and the same holds for HEADER
 * and DETAIL. WriteColumnPattern declares the same six members with the same values.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ResetColumnPattern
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
