using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
	/// 総括並列内訳金額データ取得用のパラメータクラス
	/// </summary>
	public class ReadSokatsuKingaku
	{
		/// <summary>
		/// 物件番号
		/// </summary>
		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        
		/// <summary>
		/// 油種別工事フラグ(WELSAVIK/WELSAVIK_COMBO用)
		/// </summary>
		public const string PRM_SESTUBOKOJIFLGSONEC_BOOL = "USE_MASTER";

		/// <summary>
		/// 備考区分マスタ番号
		/// </summary>
		public const string PRM_SETSBIKOJIMASTERNO_INT = "MASTER_CATEGORY_NO";
        
        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtSokatsuHeiUchiKg);
	}
}
