/*
 * Provides the output Type and the parameter name "GAIBU_TANKA_KBN", which
 * ReadMstMainteGaibuTankaList also declares as its own literal.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadMstMainteGaibuTankaBunrui
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtMstGaibuTankaBunrui);	// EXPLODE

		public const string PRM_GAIBU_TANKA_KBN_INT = "GAIBU_TANKA_KBN";
	}
}
