using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 月報集計スプレッド更新用のパラメータクラス
    /// </summary>
    public static class UpdateGeppoShukeiSpread
    {
        /// <summary>
        /// 月報管理DataクラスのP名
        /// </summary>
        public const string PRM_GEPPO_TYPE = "UdtIOGeppoDetail";

        /// <summary>
        /// 更新する情報の支店CDを渡すパラメータ
        /// </summary>
        public const string PRM_SHITEN_CD_CHAR = "SHITEN_CD";

        /// <summary>
        /// 更新する情報の年を渡すパラメータ
        /// </summary>
        public const string PRM_YEAR_INT = "YEAR";

        /// <summary>
        /// 更新する情報の月を渡すパラメータ
        /// </summary>
        public const string PRM_MONTH_INT = "MONTH";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOGeppoDetail);
    }
}
