/*
 * Holds the output Type and one parameter name whose value, "VER3_FLG", has no underscore before
 * the 3, unlike the member name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadExcelTorikomiList
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtExcelTorikomi);

		public const string PRM_VER_3_FLG_BIT = "VER3_FLG";
	}
}
