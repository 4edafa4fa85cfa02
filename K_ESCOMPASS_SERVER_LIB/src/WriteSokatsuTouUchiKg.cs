using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
	/// 総括等内訳登録
	/// </summary>
	public class WriteSokatsuTouUchiKg
	{
		/// <summary>
        /// 物件番号
		/// </summary>
		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

		/// <summary>
		/// 総括等Dataクラスのパラメータ名
		/// </summary>
		public const string PRM_SOKATSU_TOU_TYPE = "UdtSokatsuTou";

		/// <summary>
        /// 総括等内訳Dataクラスのパラメータ名
		/// </summary>
		public const string PRM_SOKATSU_TOU_UCHI_KG_TYPE = "UdtSokatsuTouUchiKg";
	}
}
