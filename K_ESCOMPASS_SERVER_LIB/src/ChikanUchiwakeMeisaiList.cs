using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 1-3-2.内訳明細候補の地域別リスト取込
    /// </summary>
    public static class ChikanUchiwakeMeisaiList
    {
        #region プロシージャパラメータ

        /// <summary>
        /// キー情報パラメータ
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIWAKE_MEISAI_PRM_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";

        /// <summary>
        /// 内訳明細候補テーブルパラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_SEARCH_TABLE_TYPE = "UdtUchiwakeMeisaiSearchTable";

        /// <summary>
        /// 条件パラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_SEARCH_JOUKEN_TYPE = "UdtUchiwakeMeisaiSearchJoken";

        /// <summary>
        /// 文字検索パラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_SEARCH_MOJI_TYPE = "UdtUchiwakeMeisaiSearchMoji";

        /// <summary>
        /// 予定日検索パラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_SEARCH_DATE_TYPE = "UdtUchiwakeMeisaiSearchDate";

        /// <summary>
        /// 科目細目取得パラメータ
        /// </summary>
        public const string PRM_SHUMOKU_KAMOKU_SAIMOKU_PRM_TYPE = "UdtShumokuKamokuSaimokuPrm";


        // アウトプットの型設定
        /// <summary>
        /// キー情報パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE_MEISAI_PRM = typeof(UdtKeyBukenUchiwakeMeisaiPrm);

        /// <summary>
        /// 内訳明細候補テーブルパラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_SEARCH_TABLE = typeof(UdtUchiwakeMeisaiSearchTable);

        /// <summary>
        /// 条件パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_SEARCH_JOUKEN = typeof(UdtUchiwakeMeisaiSearchJoken);

        /// <summary>
        /// 文字検索パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_SEARCH_MOJI = typeof(UdtUchiwakeMeisaiSearchMoji);

        /// <summary>
        /// 予定日検索パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_SEARCH_DATE = typeof(UdtUchiwakeMeisaiSearchDate);

        /// <summary>
        /// 科目細目取得パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_SHUMOKU_KAMOKU_SAIMOKU_PRM = typeof(UdtShumokuKamokuSaimokuPrm);

        #endregion
    }
}
