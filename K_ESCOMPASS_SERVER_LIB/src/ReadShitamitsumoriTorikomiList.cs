/*
 * Holds the output Type and a string constant whose value is "UdtKeyBukenUchiwakePrm", with no
 * matching Type field.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadShitamitsumoriTorikomiList
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiDetail);	// EXPLODE

		public const string PRM_BUKEN_UCHIWAKE_PRM_TYPE = "UdtKeyBukenUchiwakePrm";	// EXPLODE
	}
}
