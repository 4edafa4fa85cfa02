/*
 * Pairs two Types with strings equal to their class names, UdtMstKenTankaMeisaiInf and
 * UdtShumokuKamokuSaimokuPrm, and adds the parameter name "SEDAI_NO"; renaming a class updates
 * neither string, so each pair must be kept equal by hand.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteKenTanka
	{
		public static readonly Type TYPE_MST_MST_KEN_TANKA_LIST = typeof(UdtMstKenTankaMeisaiInf);	// EXPLODE
		public static readonly Type TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST = typeof(UdtShumokuKamokuSaimokuPrm);	// EXPLODE

		public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
		public const string PRM_MST_KEN_TANKA_LIST_TYPE = "UdtMstKenTankaMeisaiInf"; // EXPLODE
		public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";	// EXPLODE
	}
}
