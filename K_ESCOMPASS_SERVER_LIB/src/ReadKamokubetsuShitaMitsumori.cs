/*
 * Provides the output Type and three parameter strings; "BUKEN_NO" and "MOTO_TEI_KBN" match the
 * values in ReadShitaMitsumori, and the middle one names a Udt identifier.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadKamokubetsuShitaMitsumori
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtIOKamokubetsuShitaMitsumori);	// EXPLODE

		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
		public const string PRM_KAMOKUBETSU_TREE_TYPE = "UdtKamokubetsuMeisaiTreeRet";	// EXPLODE
		public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";
	}
}
