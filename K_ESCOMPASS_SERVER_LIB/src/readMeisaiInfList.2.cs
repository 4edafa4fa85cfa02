using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>数量・科目情報を取得</summary>
	public static class readMeisaiInfList
	{
		/// <summary>出力の型</summary>
		public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiInf);
		
		// 引数取得用
		/// <summary>引数：物件番号</summary>
		public const string PRM_BUKEN_NO_INT = "bukenNo";
		/// <summary>引数：内訳番号</summary>
		public const string PRM_UCHIWAKE_NO_BIGINT = "uchiwakeNo";
		/// <summary>階層区分</summary>
		public const string PRM_KAISO_KBN_INT = "kaisoKbn";
		/// <summary>引数：明細番号</summary>
		public const string PRM_MEISAI_NO_BIGINT = "meisaiNo";
	}
}
