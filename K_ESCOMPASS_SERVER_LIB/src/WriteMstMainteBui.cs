/*
 * Pairs the list Type with a string holding the same class name, which must be kept equal by hand.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteBui
	{
		public static readonly Type TYPE_MST_BUI_LIST = typeof(UdtMstBui);	// EXPLODE

		public const string PRM_MST_BUI_LIST_TYPE = "UdtMstBui";	// EXPLODE
	}
}
