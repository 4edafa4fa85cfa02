/*
 * Exposes only the output Type, with no parameter-name constants.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadMstMainteGaibuTankaTree
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtMstGaibuTankaTreeRet);	// EXPLODE
	}
}
