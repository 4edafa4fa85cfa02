/*
 * Holds one Type and two string constants, GYOSHA_INF and PARA_UdtIOKamokubetsuShitaMitsumori,
 * which carry identical values equal to the Type's class name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadKamokubetsuShitamitsumoriTorokuInf
	{
		public static readonly Type GYOSHA_INF_TYPE = typeof(UdtIOKamokubetsuShitaMitsumori);	// EXPLODE

		public const string GYOSHA_INF = "UdtIOKamokubetsuShitaMitsumori";	// EXPLODE
		public const string PARA_UdtIOKamokubetsuShitaMitsumori = "UdtIOKamokubetsuShitaMitsumori";
	}
}
