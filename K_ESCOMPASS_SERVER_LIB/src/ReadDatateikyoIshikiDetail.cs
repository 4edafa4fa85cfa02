/*
 * Provides one output Type and three string constants with Udt-prefixed values; the compiler does
 * not check these strings, so renaming a class leaves them unchanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadDatateikyoIshikiDetail
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtDatateikyoIshikiDetailRet);	// EXPLODE

		public const string PRM_DATA_TEIKYO_INFO = "UdtDatateikyoPrm";	// EXPLODE
		public const string PRM_UCHIWAKE_LIST = "UdtReadUchiwakeTreeRet";	// EXPLODE
		public const string PRM_MOTOTEI_KBN_LIST = "UdtHanyoNameRet";	// EXPLODE
	}
}
