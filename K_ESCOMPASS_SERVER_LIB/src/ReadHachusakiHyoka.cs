using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 発注先評価取得用のパラメータクラス
    /// </summary>
    public static class ReadHachusakiHyoka
    {
        /// <summary>
        /// 発注先評価NOのパラメータ
        /// </summary>
        public const string PRM_HACHUSAKI_HYOKA_NO_PRM = "HACHUSAKI_HYOKA_NO";

		/// <summary>
        /// 返却のデータ型
		/// </summary>
		public static readonly Type OUTPUT_TYPE = typeof(UdtHachusakiHyoka);
    }
}
