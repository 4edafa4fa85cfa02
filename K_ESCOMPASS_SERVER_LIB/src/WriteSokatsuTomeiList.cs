using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
    /// 総括等明細データ登録用パラメータクラス
	/// </summary>
	public class WriteSokatsuTomeiList
	{
        /// <summary>
        /// 物件番号
		/// </summary>
		public const string PRM_BUKEN_INT = "BUKEN_NO";

        /// <summary>
        /// 総括等明細Dataクラスのパラメータ名
        /// </summary>
		public const string PRM_SOKATSU_TO_TYPE = "UdtSokatsuTou";
	}
}
