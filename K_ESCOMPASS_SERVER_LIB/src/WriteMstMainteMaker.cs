/*
 * Pairs typeof(UdtMstMaker) with a string equal to its class name, kept in step by hand.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteMaker
	{
		public static readonly Type TYPE_MST_MAKER_LIST = typeof(UdtMstMaker);	// EXPLODE

		public const string PRM_MST_MAKER_LIST_TYPE = "UdtMstMaker";	// EXPLODE
	}
}
