using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 絞込み取込明細詳細取得処理
    /// </summary>
    public static class ReadShiborikomiMeisaiDetail
    {
        #region プロシージャパラメータ

        /// <summary>
        /// INパラメータ名
        /// </summary>
        public const string PRM_MEISAI_INF_KEY_TYPE = "PRM_MEISAI_INF_KEY_TYPE";

        // アウトプットの型設定
        /// <summary>
        /// 部材変換処理の明細リストのパーツ戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMeisaiDetail);

        #endregion
    }
}
