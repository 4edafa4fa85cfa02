/*
 * Provides the output Type and two parameter-name strings, "BUKEN_NO" and "UCHIWAKE_NO", as const
 * values that are compiled into every assembly that references them.
 */
using System;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadBukenUchiwakeTree
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtReadUchiwakeTreeRet);	// EXPLODE

		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
		public const string PRM_UCHIWAKW_NO_LONG = "UCHIWAKE_NO";
	}
}
