/*
 * Has the same members and values as ReadHyoshiDetailList and ReadHyoshiTekiyoList; each class
 * holds its own copy, so editing one leaves the others unchanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadHyoshiInfList
	{
		public static readonly Type TYPE_IO_HYOSHI_INF_RET = typeof(UdtIOHyoshiInf);	// EXPLODE

		public const string IO_HYOSHI_INF_RET = "UdtIOHyoshiList";	// EXPLODE
	}
}
