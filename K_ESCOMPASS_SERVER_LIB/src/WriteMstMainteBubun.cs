/*
 * Pairs typeof(UdtMstBubun) with a string equal to its class name; a rename of the class updates
 * only the typeof.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteBubun
	{
		public static readonly Type TYPE_MST_BUBUN_LIST = typeof(UdtMstBubun);	// EXPLODE

		public const string PRM_MST_BUBUN_LIST_TYPE = "UdtMstBubun";	// EXPLODE
	}
}
