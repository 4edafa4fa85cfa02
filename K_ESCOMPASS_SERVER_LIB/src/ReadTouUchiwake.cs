namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
    /// 総括等内訳
	/// </summary>
	public class ReadTouUchiwake
	{
		/// <summary>
        ///  物件番号
		/// </summary>
		public const string PRM_BUKEN_INT = "BUKEN_NO";
	}
}
