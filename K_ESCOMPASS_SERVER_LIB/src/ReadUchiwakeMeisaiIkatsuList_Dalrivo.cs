using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 内訳明細候補リスト取得処理(一括取込・DALRIVO)
    /// </summary>
    public static class ReadUchiwakeMeisaiIkatsuList_Dalrivo
    {
        #region プロシージャパラメータ

        /// <summary>
        /// 検索区分
        /// </summary>
        public const string PRM_SEARCH_KBN_INT = "IKATSU_KBN";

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
        /// 単価取込・更新条件パラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_DATA_CHECK_TYPE = "UdtUchiwakeMeisaiDataCheck";

        /// <summary>
        /// 単価取込・単価設定条件パラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_TANKA_SET_TYPE = "UdtUchiwakeMeisaiTankaJoken";

        /// <summary>
        /// 単価取込・付箋取込条件パラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_FUSEN_JOKEN_TYPE = "UdtCommentColor";

        /// <summary>
        /// 単価取込・比較条件パラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_HIKAKU_JOKEN_TYPE = "UdtUchiwakeMeisaiHikakuJoken";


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
        /// 単価取込・更新条件パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_DATA_CHECK = typeof(UdtUchiwakeMeisaiDataCheck);

        /// <summary>
        /// 単価取込・単価設定条件パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_TANKA_SET = typeof(UdtUchiwakeMeisaiTankaJoken);

        /// <summary>
        /// 単価取込・付箋取込条件パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_FUSEN_JOKEN = typeof(UdtCommentColor);

        /// <summary>
        /// 単価取込・比較条件パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_HIKAKU_JOKEN = typeof(UdtUchiwakeMeisaiHikakuJoken);


        /// <summary>
        /// 内訳明細候補リスト取得処理戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE_1 = typeof(UdtUchiwakeSearchRet);

        /// <summary>
        /// 内訳明細候補リスト取得処理戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE_2 = typeof(UdtMeisaiSearchRet);
        #endregion
    }
}
