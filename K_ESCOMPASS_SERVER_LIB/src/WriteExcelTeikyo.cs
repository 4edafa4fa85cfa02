/*
 * Holds the output Type and a string whose value is "UdtExcelTeikyo", with no matching Type field.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteExcelTeikyo
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtExcelSeteiNoRet);

		public const string PRM_EXCEL_TEIKYO_TYPE = "UdtExcelTeikyo";	// EXPLODE
	}
}
