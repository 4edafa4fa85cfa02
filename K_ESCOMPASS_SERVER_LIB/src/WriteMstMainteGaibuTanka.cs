/*
 * Pairs typeof(UdtMstGaibuTanka) with a matching class-name string;
 * WriteMstMainteGaibuTankaTorikomi declares the same pair under other names.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteGaibuTanka
	{
		public static readonly Type TYPE_MST_GAIBU_TANKA_LIST = typeof(UdtMstGaibuTanka);	// EXPLODE

		public const string PRM_MST_GAIBU_TANKA_LIST_TYPE = "UdtMstGaibuTanka";	// EXPLODE
	}
}
