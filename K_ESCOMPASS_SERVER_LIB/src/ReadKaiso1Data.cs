/*
 * Holds typeof(UdtReadUchiwakeTreeRet) and the parameter name "BUKEN_NO", the same member layout
 * as ReadHyoshiList but with a different Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadKaiso1Data
	{
		public static readonly Type TYPE_READ_UCHIWAKE_TREE_RET = typeof(UdtReadUchiwakeTreeRet);	// EXPLODE

		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
	}
}
