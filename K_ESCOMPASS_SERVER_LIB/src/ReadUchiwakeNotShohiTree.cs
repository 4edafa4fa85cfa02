using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
	/// 内訳情報（消費税別順の表示）を取得するパラメータクラス。
	/// </summary>
	public class ReadUchiwakeNotShohiTree
	{
		/// <summary>
		/// 物件番号のパラメータ名
		/// </summary>
		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

		/// <summary>
		/// 返却のデータ型
		/// </summary>
		public static readonly Type OUTPUT_TYPE = typeof(UdtReadUchiwakeTreeRet);
	}
}
