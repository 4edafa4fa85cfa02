using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 列選択パターン取得
    /// </summary>
    public static class ReadColumnPattern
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

        // アウトプットの型設定
        /// <summary>
        /// 列選択パターンヘッダー 戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOColumnPattern);

        #endregion
    }
}
