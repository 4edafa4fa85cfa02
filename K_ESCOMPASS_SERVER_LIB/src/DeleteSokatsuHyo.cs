using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
    /// 総括表情報削除用のパラメータクラス
	/// </summary>
	public class DeleteSokatsuHyo
	{
		/// <summary>
        /// 物件番号
		/// </summary>
		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
	}
}
