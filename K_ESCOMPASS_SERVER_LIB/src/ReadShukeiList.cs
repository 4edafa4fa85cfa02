/*
 * Mirrors ReadShizaiBunruiList but uses two keys, "SHUKEI_KEY1" and "SHUKEI_KEY2", in place of a
 * single one.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadShukeiList
	{
		public static readonly Type TYPE_UCHIWAKE_NO_LIST = typeof(UdtReadUchiwakeTreeRet);	// EXPLODE

		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
		public const string PRM_UCHIWAKE_NO_LIST_TYPE = "UdtReadUchiwakeTreeRet"; // EXPLODE
		public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";
		public const string PRM_SHUKEI_KEY1_INT = "SHUKEI_KEY1";
		public const string PRM_SHUKEI_KEY2_INT = "SHUKEI_KEY2";
		/// <summary>
		/// Each PARA_ constant repeats the value of a PRM_ constant; for example PARA_SHUKEI_KEY2
		/// and PRM_SHUKEI_KEY2_INT both hold "SHUKEI_KEY2".
		/// </summary>
		public const string PARA_UdtReadUchiwakeTreeRet = "UdtReadUchiwakeTreeRet";
		public const string PARA_SHUKEI_KEY1 = "SHUKEI_KEY1";
		public const string PARA_SHUKEI_KEY2 = "SHUKEI_KEY2";
	}
}
