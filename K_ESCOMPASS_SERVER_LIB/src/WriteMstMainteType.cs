/*
 * Pairs typeof(UdtMstType) with a string equal to its class name, which must be edited by hand on
 * a rename.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteType
	{
		public static readonly Type TYPE_MST_TYPE_LIST = typeof(UdtMstType);	// EXPLODE

		public const string PRM_MST_TYPE_LIST_TYPE = "UdtMstType";	// EXPLODE
	}
}
