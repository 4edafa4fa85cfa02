using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;


namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 細目検索リスト取得処理
    /// </summary>
    public static class ReadSaimokuKensakuList
    {
        #region プロシージャパラメータ

        /// <summary>
        /// 要望書No
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 工種
        /// </summary>
        public const string PRM_SYSTEM_TYPE_INT = "SYSTEM_TYEP";

        /// <summary>
        /// 世代管理番号
        /// </summary>
        public const string PRM_SEDAI_KANRI_NO_INT = "SEDAI_KANRI_NO";

        /// <summary>
        /// アウトプットの型設定
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtSaimokuKensakuRet);

        #endregion
    }
}
