/*
 * Pairs typeof(UdtKeyNoPrm) with a string spelling the same type name; renaming the class updates
 * the typeof but not the string.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class DeleteExcelTorikomi
	{
		public static readonly Type TYPE_SEARCH_KEY = typeof(UdtKeyNoPrm);	// EXPLODE

		public const string PRM_SEARCH_KEY_TYPE = "UdtKeyNoPrm";	// EXPLODE
	}
}
