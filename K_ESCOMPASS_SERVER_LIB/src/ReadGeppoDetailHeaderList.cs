using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 月報管理情報ヘッダーリスト取得用のパラメータクラス
    /// </summary>
    public static class ReadGeppoDetailHeaderList
    {
        /// <summary>
        /// 月報管理DataクラスのP名
        /// </summary>
        public const string PRM_GEPPO_TYPE = "UdtIOGeppo";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOGeppo);

    }
}
