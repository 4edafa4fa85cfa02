/*
 * Pairs typeof(UdtMstHeya) with a string spelling its class name; the string is not updated if the
 * class is renamed.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteHeya
	{
		public static readonly Type TYPE_MST_HEYA_LIST = typeof(UdtMstHeya);	// EXPLODE

		public const string PRM_MST_HEYA_LIST_TYPE = "UdtMstHeya";	// EXPLODE
	}
}
