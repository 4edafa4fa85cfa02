/*
 * Supplies the output Type, the three shared Datateikyo parameter strings and "OPTION_CD", a
 * fourth name that only this class and ReadDatateikyoMeisaiDetail declare among these classes.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadDatateikyoUchiwakeDetail
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtDatateikyoUchiwakeDetailRet);	// EXPLODE

		public const string PRM_DATA_TEIKYO_INFO = "UdtDatateikyoPrm";	// EXPLODE
		public const string PRM_UCHIWAKE_LIST = "UdtReadUchiwakeTreeRet";	// EXPLODE
		public const string PRM_MOTOTEI_KBN_LIST = "UdtHanyoNameRet";	// EXPLODE
		public const string PRM_OPTION_CD = "OPTION_CD";
	}
}
