using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 月報管理詳細情報リスト取得用のパラメータクラス
    /// </summary>
    public static class ReadGeppoDetailList
    {
        /// <summary>
        /// 月報詳細Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_GEPPO_TYPE = "UdtIOGeppoDetail";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOGeppoDetail);

    }
}
