/*
 * Provides one Type and six strings; PARA_UdtReadUchiwakeTreeRet repeats PRM_UCHIWAKE_NO_LIST_TYPE
 * and PARA_SHUKEI_KEY repeats PRM_SHUKEI_KEY_INT, so each value lives in two literals that must be
 * edited together.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadShizaiBunruiList
	{
		public static readonly Type TYPE_UCHIWAKE_NO_LIST = typeof(UdtReadUchiwakeTreeRet);	// EXPLODE

		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
		public const string PRM_UCHIWAKE_NO_LIST_TYPE = "UdtReadUchiwakeTreeRet"; // EXPLODE
		public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";
		public const string PRM_SHUKEI_KEY_INT = "SHUKEI_KEY";
		public const string PARA_UdtReadUchiwakeTreeRet = "UdtReadUchiwakeTreeRet";
		public const string PARA_SHUKEI_KEY = "SHUKEI_KEY";
	}
}
