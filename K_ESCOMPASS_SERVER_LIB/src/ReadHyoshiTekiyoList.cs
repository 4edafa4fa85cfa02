/*
 * Repeats the Type and string of ReadHyoshiDetailList and ReadHyoshiInfList as independent
 * members; a change here must be made in those classes too.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadHyoshiTekiyoList
	{
		public static readonly Type TYPE_IO_HYOSHI_INF_RET = typeof(UdtIOHyoshiInf);	// EXPLODE

		public const string IO_HYOSHI_INF_RET = "UdtIOHyoshiList";	// EXPLODE
	}
}
