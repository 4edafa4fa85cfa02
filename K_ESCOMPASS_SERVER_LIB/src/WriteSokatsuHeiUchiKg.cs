using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
	/// 総括並列内訳金額と受け取る
	/// </summary>
	public class WriteSokatsuHeiUchiKg
	{
        /// <summary>
        /// 物件番号
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 総括並列Dataクラスのパラメータ名
        /// </summary>
		public const string PRM_SOKATSU_HEIRETSU_TYPE = "UdtSokatsuHeiretsu";

		/// <summary>
		/// 総括並列内訳金額Dataクラスのパラメータ名
		/// </summary>
		public const string PRM_SOKATSU_HEI_UCHI_KG_TYPE = "UdtSokatsuHeiUchiKg";
	}
}
