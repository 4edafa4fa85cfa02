using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 外部見積明細詳細リスト情報取得処理
    /// </summary>
    public static class ReadGaibuMeisaiDetailList
    {
        #region プロシージャパラメータ

        /// <summary>
        /// 要望書No
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 識別ナンバー/明細NO
        /// </summary>
        public const string PRM_MEISAI_NO_BIGINT = "MEISAI_NO";

        /// <summary>
        /// アウトプットの型設定
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadGaibuMeisaiDetailListRet);

        #endregion
    }
}
