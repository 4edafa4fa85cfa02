/*
 * Provides the output Type and three parameter strings; ReadKamokubetsuShitaMitsumori uses the
 * same "BUKEN_NO" and "MOTO_TEI_KBN" values but a different middle string.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadShitaMitsumori
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtIOShitaMitsumori);	// EXPLODE

		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
		public const string PRM_UCHIWAKE_TREE_TYPE = "UdtReadUchiwakeTreeRet";	// EXPLODE
		public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";
	}
}
