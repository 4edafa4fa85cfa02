/*
 * Holds an input Type and an output Type, plus a string whose value equals the input Type's class
 * name and is not checked by the compiler.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadShitamitsumoriGyosha
	{
		public static readonly Type TYPE_BUKEN_UCHIWAKE = typeof(UdtKeyBukenUchiwakePrm);	// EXPLODE
		public static readonly Type OUTPUT_TYPE = typeof(UdtShitamitsumoriGyoshaInf);	// EXPLODE

		public const string PRM_BUKEN_UCHIWAKE_TYPE = "UdtKeyBukenUchiwakePrm";	// EXPLODE
	}
}
