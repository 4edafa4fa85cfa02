using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 3-5-3.単価自動設定
    /// </summary>
    public static class WriteTankaJidoSet
    {
        #region プロシージャパラメータ

        /// <summary>
        /// キー情報パラメータ
        /// INパラメータ名
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIWAKE_MEISAI_PRM_TYPE = "KEY_BUKEN_UCHIWAKE_MEISAI_PRM";

        /// <summary>
        /// 内訳明細候補テーブルパラメータ
        /// INパラメータ名
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_SEARCH_TABLE_TYPE = "UCHIWAKE_MEISAI_SEARCH_TABLE";

        /// <summary>
        /// 単価取込・更新条件パラメータ
        /// INパラメータ名
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_DATA_CHECK_TYPE = "UCHIWAKE_MEISAI_DATA_CHECK";

        /// <summary>
        /// 単価取込・単価設定条件パラメータ
        /// INパラメータ名
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_TANKA_SET_TYPE = "UCHIWAKE_MEISAI_TANKA_SET";

        /// <summary>
        /// 単価取込・付箋取込条件パラメータ
        /// INパラメータ名
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_FUSEN_JOKEN_TYPE = "UCHIWAKE_MEISAI_FUSEN_JOKEN";

        /// <summary>
        /// 単価取込・比較条件パラメータ
        /// INパラメータ名
        /// </summary>
        public const string PRM_UCHIWAKE_MEISAI_HIKAKU_JOKEN_TYPE = "UCHIWAKE_MEISAI_HIKAKU_JOKEN";


        //アウトプットの型設定
        /// <summary>
        /// キー情報パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE_MEISAI_PRM = typeof(UdtKeyBukenUchiwakeMeisaiPrm);

        /// <summary>
        /// 内訳明細候補テーブルパラメータの型設定
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_SEARCH_TABLE = typeof(UdtUchiwakeMeisaiSearchTable);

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
        #endregion
    }
}
