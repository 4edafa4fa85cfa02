/*
 * Provides the output Type and the parameter name "USER_CD_NO", the only parameter constant this
 * class defines.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadMstMainteUserCdList
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtMstUserCd);	// EXPLODE

		public const string PRM_USER_CD_NO_INT = "USER_CD_NO";
	}
}
