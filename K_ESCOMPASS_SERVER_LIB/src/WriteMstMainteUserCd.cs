/*
 * Pairs typeof(UdtMstUserCd) with a matching class-name string that the compiler does not check.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteUserCd
	{
		public static readonly Type TYPE_MST_USER_CD_LIST = typeof(UdtMstUserCd);	// EXPLODE

		public const string PRM_MST_USER_CD_LIST_TYPE = "UdtMstUserCd";	// EXPLODE
	}
}
