/*
 * Holds two Types, the output one being the same UdtExcelSeteiNoRet that WriteExcelTeikyo uses,
 * and a string equal to the second Type's class name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteExcelTorikomi
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtExcelSeteiNoRet);
		public static readonly Type TYPE_EXCEL_TORIKOMI_SETEI = typeof(UdtExcelTorikomi);	// EXPLODE

		public const string PRM_EXCEL_TORIKOMI_SETEI_TYPE = "UdtExcelTorikomi";	// EXPLODE
	}
}
