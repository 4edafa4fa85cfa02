/*
 * Pairs typeof(UdtKeyBukenUchiwakePrm) with a string of the same name and adds an output Type, the
 * same layout that ReadShitamitsumoriGyosha uses.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadShitamitsumoriMeisaiDetail
	{
		public static readonly Type TYPE_BUKEN_UCHIWAKE = typeof(UdtKeyBukenUchiwakePrm);	// EXPLODE
		public static readonly Type OUTPUT_TYPE = typeof(UdtShitamitsumoriMeisaiDetail);	// EXPLODE

		public const string PRM_BUKEN_UCHIWAKE_TYPE = "UdtKeyBukenUchiwakePrm";	// EXPLODE
	}
}
