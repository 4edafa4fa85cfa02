/*
 * Pairs typeof(UdtMstGaibuTankaBunrui) with a string equal to its class name, so the compiler
 * checks the Type but not the string.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteGaibuTankaBunrui
	{
		public static readonly Type MST_GAIBU_TANKA_BUNRUI_TYPE = typeof(UdtMstGaibuTankaBunrui);	// EXPLODE

		public const string PRM_MST_GAIBU_TANKA_BUNRUI_TYPE = "UdtMstGaibuTankaBunrui";	// EXPLODE
	}
}
