/*
 * Provides the output Type and the string constant "MITSUMORISHO_FLG" as static members.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadExcelTeikyoList
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtExcelTeikyo);	// EXPLODE

		public const string PRM_MITSUMORISHO_FLG = "MITSUMORISHO_FLG";
	}
}
