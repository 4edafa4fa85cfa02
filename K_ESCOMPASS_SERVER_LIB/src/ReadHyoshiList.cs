/*
 * Holds typeof(UdtIOHyoshiList) and the parameter name "BUKEN_NO", a literal that several sibling
 * classes declare separately.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadHyoshiList
	{
		public static readonly Type TYPE_IO_HYOSHI_LIST = typeof(UdtIOHyoshiList);	// EXPLODE

		public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
	}
}
