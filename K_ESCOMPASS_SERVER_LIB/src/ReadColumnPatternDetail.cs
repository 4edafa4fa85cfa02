using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 列選択パターン明細取得
    /// </summary>
    public static class ReadColumnPatternDetail
    {
        #region プロシージャパラメータ

        /// <summary>
        /// 検索ログインID
        /// INパラメータ名
        /// </summary>
        public const string PRM_SEARCH_LOGIN_ID_VARCHAR = "SEARCH_LOGIN_ID";

        /// <summary>
        /// 画面ID
        /// INパラメータ名
        /// </summary>
        public const string PRM_GAMEN_ID_VARCHAR = "GAMEN_ID";

        /// <summary>
        /// モード区分
        /// INパラメータ名
        /// </summary>
        public const string PRM_GAMEN_MODE_KBN_INT = "GAMEN_MODE_KBN";

        /// <summary>
        /// 列パターン
        /// INパラメータ名
        /// </summary>
        public const string PRM_COLUMN_PATTERN_NO_BIGINT = "COLUMN_PATTERN_NO";

        /// <summary>
        /// 選択区分
        /// INパラメータ名
        /// </summary>
        public const string PRM_SELECT_KBN_BIT = "SELECT_KBN";

        /// <summary>
        /// オプション画面区分
        /// INパラメータ名
        /// </summary>
        public const string PRM_OPTION_CD_INT = "OPTION_CD";

        // アウトプットの型設定
        /// <summary>
        /// 列選択パターン明細 戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOColumnPatternDetail);

        #endregion
    }
}
