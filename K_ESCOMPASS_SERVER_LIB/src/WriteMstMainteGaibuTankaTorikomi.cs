/*
 * Declares the same Type and string values as WriteMstMainteGaibuTanka, under different member
 * names and as separate copies.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteGaibuTankaTorikomi
	{
		public static readonly Type MST_GAIBU_TANKA_TYPE = typeof(UdtMstGaibuTanka);	// EXPLODE

		public const string PRM_MST_GAIBU_TANKA_TYPE = "UdtMstGaibuTanka";	// EXPLODE
	}
}
